<%@ Page language="c#" AutoEventWireup="false" Inherits="PolicyPatrolWebManager.MessageHistory" %>
<%@ Register TagPrefix="pp" TagName="LinkTable" Src="UserCntlLinkTable.ascx" %>
<%@ Register TagPrefix="pp" TagName="Search" Src="UserCntlSearch.ascx" %>
<%@ Register TagPrefix="pp" TagName="PopCal" Src="PopCal.ascx" %>
<!DOCTYPE html>
<html>
<head>
	<title>Policy Patrol</title>
	<link rel="stylesheet" href="PolicyPatrol.css" />
	<script type="text/javascript" src="PolicyPatrol.js"></script>
	<script type="text/javascript">var PageSize = <%= PageSize %>;</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
	<pp:LinkTable id="UserCntlLinkTable1" runat="server" />
	<div class="content">
	<h1 id="lblPageTitle" runat="server"></h1>
	<table width="100%"><tr><td align="right"><pp:Search id="UserCntlSearch1" runat="server" /></td></tr></table>
	<div id="advancedsearch" runat="server" class="panel" style="display:none">
		<table>
			<tr>
				<td><asp:Label id="lblSender" runat="server" /></td><td><asp:TextBox id="txtSearchSender" runat="server" /></td>
				<td><asp:Label id="lblRecipient" runat="server" /></td><td><asp:TextBox id="txtSearchRecipient" runat="server" /></td>
			</tr>
			<tr>
				<td><asp:Label id="lblSubject" runat="server" /></td><td><asp:TextBox id="txtSearchSubject" runat="server" /></td>
				<td><asp:Label id="lblAction" runat="server" /></td><td><select id="cmbsearchAction" runat="server"></select></td>
			</tr>
		</table>
		<fieldset>
			<legend id="lblFilterByDate" runat="server"></legend>
			<asp:Label id="lblDateFrom" runat="server" /> <asp:TextBox id="txtSearchDateFrom" runat="server" Columns="10" /><input type="button" value="..." onclick="ShowPopCal('txtSearchDateFrom')" />
			<asp:Label id="lblDateTo" runat="server" /> <asp:TextBox id="txtSearchDateTo" runat="server" Columns="10" /><input type="button" value="..." onclick="ShowPopCal('txtSearchDateTo')" />
		</fieldset>
		<asp:ValidationSummary id="ValSummary" runat="server" CssClass="error" />
		<asp:CompareValidator id="valFromDate" runat="server" ControlToValidate="txtSearchDateFrom" Operator="DataTypeCheck" Type="Date" Display="None" />
		<asp:CompareValidator id="valToDate" runat="server" ControlToValidate="txtSearchDateTo" Operator="DataTypeCheck" Type="Date" Display="None" />
		<asp:Button id="btnAdvFind" runat="server" />
		<input type="button" id="btnAdvFindClear" runat="server" onclick="ClearAdvancedSearch()" />
		<input type="button" id="btnAdvFindClose" runat="server" onclick="CloseAdvancedSearch()" />
	</div>
	<p id="lblNoMessagesFound" runat="server" class="error"></p>
	<table id="tblPager" runat="server" class="pager">
		<tr>
			<td>
				<select id="cmbMoreAction" runat="server" onchange="DoMoreAction(this)"></select>
			</td>
			<td align="right">
				<asp:Label id="lblMessages" runat="server" /> <asp:Label id="lblStartIndex" runat="server" /><asp:Label id="lblNoMessagesSeparator" runat="server" Text=" - " /><asp:Label id="lblEndIndex" runat="server" />
				<asp:Label id="lblOf" runat="server" /> <asp:Label id="lblTotalMsg" runat="server" />
				<a href="javascript:GoToPage(-1)">&lt;</a> <a href="javascript:GoToPage(1)">&gt;</a>
			</td>
		</tr>
	</table>
	<asp:Repeater id="rpt" runat="server">
		<HeaderTemplate><table class="grid"><tr><th><input type="checkbox" onclick="SelectAll(this)" /></th><th><a href="javascript:SortBy('IPAddress')">%GRIDHEADER_IPADDRESS%</a></th><th><a href="javascript:SortBy('Date')">%GRIDHEADER_DATE%</a></th><th><a href="javascript:SortBy('Sender')">%GRIDHEADER_SENDER%</a></th><th><a href="javascript:SortBy('Recipient')">%GRIDHEADER_RECIPIENT%</a></th><th><a href="javascript:SortBy('Subject')">%GRIDHEADER_SUBJECT%</a></th><th><a href="javascript:SortBy('Action')">%GRIDHEADER_ACTION%</a></th></tr></HeaderTemplate>
		<ItemTemplate>
			<tr>
				<td><input type="checkbox" name="chkMsg" value="<%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Sender"))) %>" data-ip="<%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "IPAddress"))) %>" /></td>
				<td><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "IPAddress"))) %></td>
				<td><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "DateStr"))) %></td>
				<td><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Sender"))) %></td>
				<td><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Recipients"))) %></td>
				<td><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Subject"))) %></td>
				<td><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "ActionDescription"))) %></td>
			</tr>
		</ItemTemplate>
		<FooterTemplate></table></FooterTemplate>
	</asp:Repeater>
	<table id="tblPager2" runat="server" class="pager">
		<tr>
			<td>
				<select id="cmbMoreAction2" runat="server" onchange="DoMoreAction(this)"></select>
			</td>
			<td align="right">
				<asp:Label id="lblMessages2" runat="server" /> <asp:Label id="lblStartIndex2" runat="server" /><asp:Label id="lblNoMessagesSeparator2" runat="server" Text=" - " /><asp:Label id="lblEndIndex2" runat="server" />
				<asp:Label id="lblOf2" runat="server" /> <asp:Label id="lblTotalMsg2" runat="server" />
				<a href="javascript:GoToPage(-1)">&lt;</a> <a href="javascript:GoToPage(1)">&gt;</a>
			</td>
		</tr>
	</table>
	<input type="hidden" id="hidDateFormat" runat="server" />
	<input type="hidden" id="hidCurrentSortColumn" runat="server" />
	<input type="hidden" id="hidCurrentSortOrder" runat="server" />
	<input type="hidden" id="hidSearchFreeTextSearch" runat="server" />
	<input type="hidden" id="hidSearchAdvCancel" runat="server" />
	<input type="hidden" id="hidSearchAdvShow" runat="server" />
	<input type="hidden" id="hidSearchAdvSender" runat="server" />
	<input type="hidden" id="hidSearchAdvRecipient" runat="server" />
	<input type="hidden" id="hidSearchAdvSubject" runat="server" />
	<input type="hidden" id="hidSearchAdvDateFrom" runat="server" />
	<input type="hidden" id="hidSearchAdvDateTo" runat="server" />
	<input type="hidden" id="hidSearchAdvAction" runat="server" />
	<input type="hidden" id="hidMessageNoMessagesSelected" runat="server" />
	<input type="hidden" name="hidAction" />
	<input type="hidden" name="hidSelectedMessages" />
	<input type="hidden" name="hidRequestedPage" />
	<pp:PopCal id="PopCal1" runat="server" />
	</div>
</form>
</body>
</html>
