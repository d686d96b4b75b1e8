/*
 * Shows one project's details as a read-only page section and lets the viewer change its category.
 * Assigning the Project property fills every label: it rebuilds the category list, looks up the
 * creator and location, and binds the reward, FAQ and ad-photo grids. Page_Load fills the category
 * list only on the first request. The change button reloads the project named by the ProjectID
 * request value, saves the chosen category, then assigns the project again so the section shows
 * the saved state.
 */
using System;
using System.Web;
using System.Data;

using QuasaLia.WADAL.Projects;
using QuasaLia.WAModel.Projects;
using QuasaLia.WADAL.Users;
using QuasaLia.WAModel.Users;
using QuasaLia.WADAL.Common;

public class ProjectApplication_UserControls_ProjectDetail : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.Label lblProjectName;
    protected System.Web.UI.WebControls.Label lblUserInfo;
    protected System.Web.UI.WebControls.Label lblStatus;
    protected System.Web.UI.WebControls.Label lblGoal;
    protected System.Web.UI.WebControls.Label lblDueDate;
    protected System.Web.UI.WebControls.Label lblCategory;
    protected System.Web.UI.WebControls.DropDownList ddlCategory;
    protected System.Web.UI.WebControls.Button btnChangeCategory;
    protected System.Web.UI.WebControls.Label lblDescription;
    protected System.Web.UI.WebControls.Label lblVideoCode;
    protected System.Web.UI.WebControls.Label lblProjectDescDetail;
    protected System.Web.UI.WebControls.Label lblADContent;
    protected System.Web.UI.WebControls.Label lblADPIC;
    protected System.Web.UI.WebControls.Label lblEmailBack;
    protected System.Web.UI.WebControls.Label lblEmailCancelBack;
    protected System.Web.UI.WebControls.GridView gvRewardList;
    protected System.Web.UI.WebControls.GridView gvFAQ;
    protected System.Web.UI.WebControls.GridView gvADPic;

    QuasaLia.WADAL.Projects.Project dalProject = new QuasaLia.WADAL.Projects.Project();
    QuasaLia.WADAL.Users.User dalUser = new QuasaLia.WADAL.Users.User();
    QuasaLia.WADAL.Common.Location dalLoc = new QuasaLia.WADAL.Common.Location();

    QuasaLia.WADAL.Projects.ProjectReward dalReward = new QuasaLia.WADAL.Projects.ProjectReward();
    QuasaLia.WADAL.Projects.ProjectFAQ dalFAQ = new QuasaLia.WADAL.Projects.ProjectFAQ();
    QuasaLia.WADAL.Projects.ProjectADPhoto dalPhoto = new QuasaLia.WADAL.Projects.ProjectADPhoto();

    QuasaLia.WADAL.Common.Category categoryDAL = new QuasaLia.WADAL.Common.Category();

    public QuasaLia.WAModel.Projects.Project Project
    {
        set
        {
            // The list is cleared and refilled here so the ddlCategory.SelectedValue assignment
            // below finds the project's category among the items; an ID that is not in the list is
            // rejected by the control.
            this.BindCategory();

            // The creator's record is fetched by the project's UserID to build the nickname,
            // authentication flag and email shown in lblUserInfo.
            QuasaLia.WAModel.Users.User userModel = dalUser.GetModel(value.UserID);
            lblProjectName.Text = HttpUtility.HtmlEncode(value.ProjectName);
            lblProjectDescDetail.Text = value.DetailDesc;
            lblStatus.Text = HttpUtility.HtmlEncode(value.Status);
            lblDueDate.Text = value.DueDate.ToString();
            // The goal is shown with a yen sign before the number; for example, a Goal of 5000 is
            // displayed as "￥5000".
            lblGoal.Text = "￥" + value.Goal.ToString();
            lblUserInfo.Text = "创建者：" + HttpUtility.HtmlEncode(userModel.NickName) + ", " + (userModel.Authenticated ? "已认证" :
                "未认证") + ", " + HttpUtility.HtmlEncode(userModel.Email);
            // The city name comes from dalLoc using the project's CityCode and is appended after
            // the category description.
            lblCategory.Text = "类别为：" + HttpUtility.HtmlEncode(value.CategoryDesc) + ", 创建在：" + HttpUtility.HtmlEncode(dalLoc.GetLocationByCityID(value.CityCode));

            ddlCategory.SelectedValue = value.CategoryID;

            lblADContent.Text = HttpUtility.HtmlEncode(value.ADContent);
            lblADPIC.Text = HttpUtility.HtmlEncode(value.ADPhoto);
            lblDescription.Text = HttpUtility.HtmlEncode(value.Description);
            lblEmailBack.Text = HttpUtility.HtmlEncode(value.BackEmail);
            lblEmailCancelBack.Text = HttpUtility.HtmlEncode(value.CancelEmail);
            lblVideoCode.Text = value.VideoCode;

            // Each grid is filtered by a condition string built from the ID; for example, a
            // projectId of 12 gives "ProjectID=12".
            this.BindReward(value.ProjectID);
            this.BindFAQ(value.ProjectID);
            this.BindADPic(value.ProjectID);
        }
    }

    #region bindReward
    /// <summary>
    /// 绑定项目广告图片
    /// </summary>
    /// <param name="projectId">项目Id</param>
    private void BindADPic(int projectId)
    {
        gvADPic.DataSource = dalPhoto.GetList("ProjectID=" + projectId);
        gvADPic.DataBind();
    }
    /// <summary>
    /// 绑定常见问题
    /// </summary>
    /// <param name="projectId">项目Id</param>
    private void BindFAQ(int projectId)
    {
        gvFAQ.DataSource = dalFAQ.GetList("ProjectID=" + projectId);
        gvFAQ.DataBind();
    }
    private void BindReward(int projectId)
    {
        gvRewardList.DataSource = dalReward.GetList("ProjectID=" + projectId);
        gvRewardList.DataBind();
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the list keeps its items and the user's selection, so
        // btnChangeCategory_Click reads the category the user chose.
        if (!Page.IsPostBack)
        {
            this.BindCategory();
        }
    }
    #region bindCategory

    private void BindCategory()
    {
        DataTable dt = categoryDAL.GetAllCategories();
        string categoryName;
        // Clearing first lets this method run on every Project assignment without duplicating
        // items.
        ddlCategory.Items.Clear();
        foreach (DataRow dr in dt.Rows)
        {
            categoryName = dr["CategoryName"].ToString();
            // Stored names are HTML-decoded so the list shows plain text, and each item's value is
            // the category's ID.
            categoryName = HttpUtility.HtmlDecode(categoryName);
            ddlCategory.Items.Add(new System.Web.UI.WebControls.ListItem(categoryName, dr["CategoryID"].ToString()));
        }
    }
    #endregion

    protected void btnChangeCategory_Click(object sender, EventArgs e)
    {
        // Nothing happens unless a non-empty ProjectID is present; a value that is not an integer
        // makes int.Parse throw.
        if ((Request["ProjectID"] != null) && (Request["ProjectID"].Length > 0))
        {
            QuasaLia.WAModel.Projects.Project projModel = dalProject.GetModel(int.Parse(Request["ProjectID"]));

            projModel.CategoryID = ddlCategory.SelectedValue;
            // The saved description is the visible text of the selected item with its surrounding
            // spaces trimmed.
            projModel.CategoryDesc = ddlCategory.SelectedItem.Text.Trim();
            dalProject.Update(projModel);
            // Reassigning the property re-renders the labels and grids and selects the newly saved
            // category.
            Project = projModel;
        }
    }
}
