<%@ Page language="c#" AutoEventWireup="false" Inherits="PolicyPatrolWebManager.MessageDetail" %>
<!DOCTYPE html>
<html>
<head>
	<title>Policy Patrol</title>
	<link rel="stylesheet" href="PolicyPatrol.css" />
	<script type="text/javascript" src="PolicyPatrol.js"></script>
</head>
<body onload="ShowBody('text')">
<form id="Form1" method="post" runat="server">
	<div class="content">
	<asp:Image id="imgDisplayLogo" runat="server" ImageUrl="logo.svg" AlternateText="Policy Patrol" />
	<h1 id="lblPageTitle" runat="server"></h1>
	<p>
		<asp:LinkButton id="lnkPrevMsg" runat="server" CausesValidation="false" /> &nbsp;
		<asp:LinkButton id="lnkNextMsg" runat="server" CausesValidation="false" />
	</p>
	<p>
		<asp:Button id="btnDeliver" runat="server" />
		<asp:Button id="btnDeliverAndWhiteList" runat="server" />
		<asp:Button id="btnDelete" runat="server" />
		<asp:Button id="btnDeleteAndBlackList" runat="server" />
		<asp:Label id="lblMoreActions" runat="server" /> <asp:DropDownList id="cmbMoreAction" runat="server" AutoPostBack="true" />
		<asp:Label id="lblMoreActionErrorMsg" runat="server" CssClass="error" />
	</p>
	<table class="grid">
		<tr><th><asp:Label id="lbl_Date" runat="server" /></th><td><asp:Label id="lblDate" runat="server" /></td></tr>
		<tr><th><asp:Label id="lbl_Sender" runat="server" /></th><td><asp:Label id="lblFrom" runat="server" /></td></tr>
		<tr><th><asp:Label id="lbl_Recipient" runat="server" /></th><td><asp:Label id="lblTo" runat="server" /></td></tr>
		<tr><th><asp:Label id="lbl_CC" runat="server" /></th><td><asp:Label id="lblCC" runat="server" /></td></tr>
		<tr><th><asp:Label id="lbl_Subject" runat="server" /></th><td><asp:Label id="lblSubject" runat="server" /></td></tr>
		<tr><th><asp:Label id="lbl_Attachment" runat="server" /></th><td><asp:Label id="lblAttachments" runat="server" /></td></tr>
	</table>
	<p><a href="javascript:ShowBody('text')">Text</a> | <a href="javascript:ShowBody('html')">HTML</a> | <a href="javascript:ShowBody('header')">Headers</a></p>
	<div id="txtMessageBody" runat="server" class="panel"></div>
	<input type="hidden" id="hidPlainText" runat="server" />
	<input type="hidden" id="hidHtml" runat="server" />
	<input type="hidden" id="hidHeader" runat="server" />
	<input type="hidden" id="hidDateFormat" runat="server" />
	</div>
</form>
</body>
</html>
