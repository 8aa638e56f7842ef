<%@ Page language="c#" AutoEventWireup="false" Inherits="QuariTo.PolicyPatrol.Email.Web.delivered" %>
<!DOCTYPE html>
<html>
<head><title>Policy Patrol</title></head>
<body>
	<table id="tableMain" runat="server">
		<tr><td><h1 id="lblPageTitle" runat="server"></h1></td></tr>
		<tr><td><p id="lblMessage" runat="server"></p></td></tr>
		<tr><td><p id="lblFooter" runat="server"></p></td></tr>
	</table>
</body>
</html>
