<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc" TagName="ProjectDetail" Src="~/ProjectDetail.ascx" %>
<script runat="server">
    protected void Page_LoadComplete(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ProjectDetail1.Project = new QuasaLia.WADAL.Projects.Project().GetModel(int.Parse(Request["ProjectID"]));
        }
    }
</script>
<html>
<body>
<form runat="server"><uc:ProjectDetail ID="ProjectDetail1" runat="server" /></form>
</body>
</html>
