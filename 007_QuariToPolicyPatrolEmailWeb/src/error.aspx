<%@ Page language="c#" AutoEventWireup="false" Inherits="QuariTo.PolicyPatrol.Email.Web.error" %>
<!DOCTYPE html>
<html>
<head><title>Policy Patrol</title></head>
<body>
	<h1 id="lblPageTitle" runat="server"></h1>
	<p id="lblMessage" runat="server"></p>
	<p id="lblFooter" runat="server"></p>
</body>
</html>
