/*
 * Plain property bags that DbHelper.GetModel fills by reflection, so each property name must match
 * a column and each type must be reachable through Convert.ChangeType. Project.Update writes every
 * Project property back, so adding a property here also adds it to that UPDATE statement.
 */
using System;

namespace QuasaLia.WAModel.Projects
{
    public class Project
    {
        public int ProjectID { get; set; }
        public int UserID { get; set; }
        public string ProjectName { get; set; }
        public string Description { get; set; }
        public string DetailDesc { get; set; }
        public string Status { get; set; }
        public DateTime DueDate { get; set; }
        public decimal Goal { get; set; }
        public string CategoryID { get; set; }
        public string CategoryDesc { get; set; }
        public string CityCode { get; set; }
        public string ADContent { get; set; }
        public string ADPhoto { get; set; }
        public string BackEmail { get; set; }
        public string CancelEmail { get; set; }
        public string VideoCode { get; set; }
    }
}

namespace QuasaLia.WAModel.Users
{
    public class User
    {
        public string NickName { get; set; }
        public bool Authenticated { get; set; }
        public string Email { get; set; }
    }
}
