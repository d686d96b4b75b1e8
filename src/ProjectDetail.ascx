<%@ Control Language="C#" Inherits="ProjectApplication_UserControls_ProjectDetail" %>
<h2><asp:Label ID="lblProjectName" runat="server" /></h2>
<p><asp:Label ID="lblUserInfo" runat="server" /></p>
<p><asp:Label ID="lblStatus" runat="server" /> <asp:Label ID="lblGoal" runat="server" /> <asp:Label ID="lblDueDate" runat="server" /></p>
<p><asp:Label ID="lblCategory" runat="server" />
<asp:DropDownList ID="ddlCategory" runat="server" />
<asp:Button ID="btnChangeCategory" runat="server" Text="更改类别" OnClick="btnChangeCategory_Click" /></p>
<p><asp:Label ID="lblDescription" runat="server" /></p>
<p><asp:Label ID="lblVideoCode" runat="server" /></p>
<div><asp:Label ID="lblProjectDescDetail" runat="server" /></div>
<p><asp:Label ID="lblADContent" runat="server" /> <asp:Label ID="lblADPIC" runat="server" /></p>
<p><asp:Label ID="lblEmailBack" runat="server" /> <asp:Label ID="lblEmailCancelBack" runat="server" /></p>
<asp:GridView ID="gvRewardList" runat="server" />
<asp:GridView ID="gvFAQ" runat="server" />
<asp:GridView ID="gvADPic" runat="server" />
