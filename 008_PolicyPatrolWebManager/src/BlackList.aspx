<%@ Page language="c#" AutoEventWireup="false" Inherits="PolicyPatrolWebManager.BlackList" %>
<%@ Register TagPrefix="pp" TagName="LinkTable" Src="UserCntlLinkTable.ascx" %>
<!DOCTYPE html>
<html>
<head>
	<title>Policy Patrol</title>
	<link rel="stylesheet" href="PolicyPatrol.css" />
</head>
<body>
<form id="Form1" method="post" runat="server">
	<pp:LinkTable id="UserCntlLinkTable1" runat="server" />
	<div class="content">
	<h1 id="lblPageTitle" runat="server"></h1>
	<p id="lblBListHeader" runat="server"></p>
	<asp:TextBox id="txtList" runat="server" TextMode="MultiLine" Rows="12" Columns="60" />
	<asp:RequiredFieldValidator id="valEmailDomain" runat="server" ControlToValidate="txtList" Display="Dynamic" CssClass="error" />
	<p><asp:Button id="btnSubmit" runat="server" /> <asp:Button id="btnReset" runat="server" CausesValidation="false" /></p>
	<p id="lblBListFooter" runat="server"></p>
	</div>
</form>
</body>
</html>
