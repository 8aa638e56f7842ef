<%@ Page language="c#" AutoEventWireup="false" Inherits="QuariTo.PolicyPatrol.Email.Web.WebForm1" %>
<!DOCTYPE html>
<html>
<head><title>Policy Patrol</title></head>
<body>
	<form id="Form1" method="post" runat="server">
		<h1 id="lblPageTitle" runat="server"></h1>
		<p id="lblMessage" runat="server"></p>
		<table>
			<tr><td><span id="lblDateTitle" runat="server"></span></td><td><span id="lblDate" runat="server"></span></td></tr>
			<tr><td><span id="lblFromTitle" runat="server"></span></td><td><span id="lblFrom" runat="server"></span></td></tr>
			<tr><td><span id="lblToTitle" runat="server"></span></td><td><span id="lblTo" runat="server"></span></td></tr>
			<tr><td><span id="lblCcTitle" runat="server"></span></td><td><span id="lblCc" runat="server"></span></td></tr>
			<tr><td><span id="lblSubjectTitle" runat="server"></span></td><td><span id="lblSubject" runat="server"></span></td></tr>
		</table>
		<p>
			<img src="JpegImage.aspx" width="250" height="125" alt="CAPTCHA" /><br />
			<a href="speak.aspx?speak=<%= Server.UrlEncode(Convert.ToString(Session["CaptchaText"])) %>">Listen</a> |
			<asp:LinkButton id="linkRefresh" runat="server">New picture</asp:LinkButton>
		</p>
		<p>
			<asp:TextBox id="txtCaptcha" runat="server" />
			<asp:Button id="btnOK" runat="server" Text="OK" />
			<asp:Label id="lblInvalidCaptcha" runat="server" ForeColor="Red" />
		</p>
		<p id="lblFooter" runat="server"></p>
	</form>
</body>
</html>
