<%@ Page language="c#" AutoEventWireup="false" Inherits="PolicyPatrolWebManager.Help" %>
<%@ Register TagPrefix="pp" TagName="LinkTable" Src="UserCntlLinkTable.ascx" %>
<!DOCTYPE html>
<html>
<head>
	<title>Policy Patrol</title>
	<link rel="stylesheet" href="PolicyPatrol.css" />
</head>
<body onload="document.getElementById('helpFrame').src = document.getElementById('HdnResourceKey').value">
<form id="Form1" method="post" runat="server">
	<pp:LinkTable id="UserCntlLinkTable1" runat="server" />
	<div class="content">
	<asp:Image id="Image1" runat="server" ImageUrl="logo.svg" AlternateText="Policy Patrol" />
	<h1 id="lblPageTitle" runat="server"></h1>
	<asp:Label id="lblHelp" runat="server" />
	<iframe id="helpFrame" class="body"></iframe>
	<input type="hidden" id="HdnResourceKey" runat="server" />
	</div>
</form>
</body>
</html>
