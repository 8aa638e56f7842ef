<%@ Control Language="c#" AutoEventWireup="false" Inherits="PolicyPatrolWebManager.UserCntlLinkTable" %>
<table id="tblLinkTable" runat="server" class="links" cellpadding="6" cellspacing="0">
	<tr>
		<td><asp:LinkButton id="lnkWebManager" runat="server" CausesValidation="false" /></td>
		<td><asp:LinkButton id="lnkAdmin" runat="server" CausesValidation="false" /></td>
		<td><asp:LinkButton id="lnkMessageHistory" runat="server" CausesValidation="false" /></td>
		<td><asp:LinkButton id="lnkEventHistory" runat="server" CausesValidation="false" /></td>
		<td><asp:LinkButton id="lnkWhiteList" runat="server" CausesValidation="false" /></td>
		<td><asp:LinkButton id="lnkBlackList" runat="server" CausesValidation="false" /></td>
		<td width="100%" align="right"><asp:LinkButton id="lnkHelp" runat="server" CausesValidation="false" /></td>
	</tr>
</table>
