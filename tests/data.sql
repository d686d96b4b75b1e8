INSERT INTO User VALUES(1, 'Ann', 1, 'ann@example.com');
INSERT INTO Project VALUES(1, 1, '<Solar> Lamp', 'A lamp', '<b>Bright</b>', '审核中', '2027-03-01', 5000, '1', '科技', '0202', 'Ad text', 'a&b.jpg', 'Ann <back@example.com>', 'Ann <cancel@example.com>', 'v123');
INSERT INTO ProjectReward VALUES(1, 1, 50, 'Sticker'), (2, 1, 200, 'Lamp kit');
INSERT INTO ProjectFAQ VALUES(1, 1, 'When?', 'Spring');
INSERT INTO ProjectADPhoto VALUES(1, 1, 'photo1.jpg');
