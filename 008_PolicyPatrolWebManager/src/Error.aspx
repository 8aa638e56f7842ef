<%@ Page language="c#" AutoEventWireup="false" Inherits="PolicyPatrolWebManager.Error" %>
<!DOCTYPE html>
<html>
<head>
	<title>Policy Patrol</title>
	<link rel="stylesheet" href="PolicyPatrol.css" />
</head>
<body>
<form id="Form1" method="post" runat="server">
	<div class="content">
	<h1 id="lblPageTitle" runat="server"></h1>
	<asp:Panel id="Panel1" runat="server" CssClass="panel">
		<p><b><asp:Label id="lblErrorCaption" runat="server" /></b></p>
		<p class="error"><asp:Label id="lblErrorMessage" runat="server" /></p>
		<asp:Button id="btnOk" runat="server" />
	</asp:Panel>
	</div>
</form>
</body>
</html>
