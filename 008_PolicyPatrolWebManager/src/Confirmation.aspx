<%@ Page language="c#" AutoEventWireup="false" Inherits="PolicyPatrolWebManager.Confirmation" %>
<!DOCTYPE html>
<html>
<head>
	<title>Policy Patrol</title>
	<link rel="stylesheet" href="PolicyPatrol.css" />
</head>
<body>
<form id="Form1" method="post" runat="server">
	<div class="content">
	<table id="tableMain" runat="server">
		<tr><td><asp:Image id="Image1" runat="server" ImageUrl="logo.svg" AlternateText="Policy Patrol" /></td></tr>
		<tr><td><h1 id="lblPageTitle" runat="server"></h1></td></tr>
		<tr><td><asp:Label id="lblConfirmTitle" runat="server" /></td></tr>
		<tr>
			<td>
				<table id="tblConfirmation" runat="server">
					<tr><td><asp:Label id="lblConfirmationMsg" runat="server" /></td></tr>
					<tr>
						<td>
							<table id="tblOppositeList" runat="server">
								<tr><td><asp:Label id="lblOppositeList" runat="server" /></td></tr>
								<tr><td><asp:TextBox id="txtOppositeList" runat="server" TextMode="MultiLine" Rows="5" Columns="60" ReadOnly="true" /></td></tr>
							</table>
							<table id="tblPromptOppositeList" runat="server">
								<tr><td><asp:Label id="lblPromptOppositeList" runat="server" /></td></tr>
								<tr><td><asp:RadioButtonList id="rdForceOppositeList" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" /><asp:ListItem Value="0" Selected="True" /></asp:RadioButtonList></td></tr>
							</table>
							<table id="tblLicensedUseList" runat="server">
								<tr><td><asp:Label id="lblLicensedUserList" runat="server" /></td></tr>
								<tr><td><asp:TextBox id="txtLicensedUserList" runat="server" TextMode="MultiLine" Rows="5" Columns="60" ReadOnly="true" /></td></tr>
							</table>
							<table id="tblPromptLicensedUser" runat="server">
								<tr><td><asp:Label id="lblPromptLicensedUser" runat="server" /></td></tr>
								<tr><td><asp:RadioButtonList id="rdForceLicensedUser" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" /><asp:ListItem Value="0" Selected="True" /></asp:RadioButtonList></td></tr>
							</table>
							<table id="tblMoveToFolder" runat="server">
								<tr>
									<td><asp:Label id="lblConfirmMoveToFolder" runat="server" /> <asp:DropDownList id="cmbMoveToFolderList" runat="server" />
									<asp:CompareValidator id="valSelectFolder" runat="server" ControlToValidate="cmbMoveToFolderList" Operator="NotEqual" ValueToCompare="0" Type="Integer" CssClass="error" /></td>
								</tr>
							</table>
							<table id="tblDeliverToOther" runat="server">
								<tr>
									<td><asp:Label id="lblConfirmDeliverToOther" runat="server" /> <asp:TextBox id="txtRecipient" runat="server" Columns="40" />
									<asp:RequiredFieldValidator id="valRecipientRequired" runat="server" ControlToValidate="txtRecipient" Display="Dynamic" CssClass="error" />
									<asp:RegularExpressionValidator id="valInvalidEmail" runat="server" ControlToValidate="txtRecipient" ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" Display="Dynamic" CssClass="error" /></td>
								</tr>
							</table>
						</td>
					</tr>
					<tr><td><asp:Button id="btnSubmit" runat="server" /> <asp:Button id="btnCancel" runat="server" CausesValidation="false" /></td></tr>
				</table>
				<table id="tblResult" runat="server" visible="false">
					<tr><td><asp:Label id="lblMessage" runat="server" /></td></tr>
					<tr>
						<td>
							<table id="tblFailedSummary" runat="server">
								<tr><td><asp:Label id="lblMessage_2" runat="server" /></td></tr>
								<tr><td><asp:TextBox id="txtFailedEntries" runat="server" TextMode="MultiLine" Rows="5" Columns="60" ReadOnly="true" /></td></tr>
							</table>
							<table id="tblFailedSummary2" runat="server">
								<tr><td><asp:Label id="lblMessageFilterFailed" runat="server" /></td></tr>
								<tr><td><asp:TextBox id="txtFilterFailedList" runat="server" TextMode="MultiLine" Rows="5" Columns="60" ReadOnly="true" /></td></tr>
							</table>
						</td>
					</tr>
					<tr><td><asp:Button id="btnOk" runat="server" CausesValidation="false" /></td></tr>
				</table>
			</td>
		</tr>
	</table>
	</div>
</form>
</body>
</html>
