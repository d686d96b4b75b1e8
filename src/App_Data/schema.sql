CREATE TABLE Category(CategoryID TEXT PRIMARY KEY, CategoryName TEXT);
CREATE TABLE Location(CityCode TEXT PRIMARY KEY, Province TEXT, CityName TEXT);
CREATE TABLE User(UserID INTEGER PRIMARY KEY, NickName TEXT, Authenticated BOOLEAN, Email TEXT);
CREATE TABLE Project(ProjectID INTEGER PRIMARY KEY, UserID INTEGER, ProjectName TEXT, Description TEXT, DetailDesc TEXT, Status TEXT, DueDate DATETIME, Goal DECIMAL, CategoryID TEXT, CategoryDesc TEXT, CityCode TEXT, ADContent TEXT, ADPhoto TEXT, BackEmail TEXT, CancelEmail TEXT, VideoCode TEXT);
CREATE TABLE ProjectReward(RewardID INTEGER PRIMARY KEY, ProjectID INTEGER, Amount DECIMAL, Description TEXT);
CREATE TABLE ProjectFAQ(FAQID INTEGER PRIMARY KEY, ProjectID INTEGER, Question TEXT, Answer TEXT);
CREATE TABLE ProjectADPhoto(PhotoID INTEGER PRIMARY KEY, ProjectID INTEGER, PhotoUrl TEXT);
INSERT INTO Category VALUES('1', '科技'), ('2', '设计'), ('3', '音乐');
INSERT INTO Location VALUES('0101', '北京', '北京'), ('0201', '广东', '广州'), ('0202', '广东', '深圳');
