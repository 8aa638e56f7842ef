<%@ Page language="c#" AutoEventWireup="false" Inherits="PolicyPatrolWebManager.WebManager" %>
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
	<table width="100%">
		<tr>
			<td><asp:Label id="lblSelectFolder" runat="server" /> <asp:DropDownList id="cmbFolderList" runat="server" AutoPostBack="true" /></td>
			<td align="right"><pp:Search id="UserCntlSearch1" runat="server" /></td>
		</tr>
	</table>
	<div id="advancedsearch" runat="server" class="panel" style="display:none">
		<table>
			<tr>
				<td><asp:Label id="lblSender" runat="server" /></td><td><asp:TextBox id="txtSearchSender" runat="server" /></td>
				<td><asp:Label id="lblRecipient" runat="server" /></td><td><asp:TextBox id="txtSearchRecipient" runat="server" /></td>
			</tr>
			<tr>
				<td><asp:Label id="lblCC" runat="server" /></td><td><asp:TextBox id="txtSearchCC" runat="server" /></td>
				<td><asp:Label id="lblSubject" runat="server" /></td><td><asp:TextBox id="txtSearchSubject" runat="server" /></td>
			</tr>
			<tr>
				<td><asp:Label id="lblAttachment" runat="server" /></td><td><asp:TextBox id="txtSearchAttachment" runat="server" /></td>
			</tr>
		</table>
		<fieldset>
			<legend id="lblFilterByDate" runat="server"></legend>
			<asp:Label id="lblDateFrom" runat="server" /> <asp:TextBox id="txtSearchDateFrom" runat="server" Columns="10" /><input type="button" value="..." onclick="ShowPopCal('txtSearchDateFrom')" />
			<asp:Label id="lblDateTo" runat="server" /> <asp:TextBox id="txtSearchDateTo" runat="server" Columns="10" /><input type="button" value="..." onclick="ShowPopCal('txtSearchDateTo')" />
		</fieldset>
		<fieldset>
			<legend id="lblFilterByLocation" runat="server"></legend>
			<asp:Label id="lblSearchFolder" runat="server" /> <select id="cmbsearchFolder" runat="server"></select>
			<asp:CheckBox id="chkSearchRecursive" runat="server" /><asp:Label id="lblSearchRecursive" runat="server" />
		</fieldset>
		<fieldset>
			<legend id="lblFilterByQuantity" runat="server"></legend>
			<asp:RadioButton id="rdFindAllResult" runat="server" GroupName="Quantity" /><asp:Label id="lblFindAllResults" runat="server" />
			<asp:RadioButton id="rdFindMaxEntry" runat="server" GroupName="Quantity" Checked="true" /><asp:Label id="lblFindMaxEntry" runat="server" />
			<asp:TextBox id="txtFindMaxEntry" runat="server" Columns="5" /> <asp:Label id="lblResults" runat="server" />
		</fieldset>
		<asp:ValidationSummary id="ValSummary" runat="server" CssClass="error" />
		<asp:CompareValidator id="valFromDate" runat="server" ControlToValidate="txtSearchDateFrom" Operator="DataTypeCheck" Type="Date" Display="None" />
		<asp:CompareValidator id="valToDate" runat="server" ControlToValidate="txtSearchDateTo" Operator="DataTypeCheck" Type="Date" Display="None" />
		<asp:CompareValidator id="valMaxEntries" runat="server" ControlToValidate="txtFindMaxEntry" Operator="GreaterThan" ValueToCompare="0" Type="Integer" Display="None" />
		<asp:Button id="btnAdvFind" runat="server" />
		<input type="button" id="btnAdvFindClear" runat="server" onclick="ClearAdvancedSearch()" />
		<input type="button" id="btnAdvFindClose" runat="server" onclick="CloseAdvancedSearch()" />
	</div>
	<p id="lblNoMessagesFound" runat="server" class="error"></p>
	<table id="tblPager" runat="server" class="pager">
		<tr>
			<td>
				<input type="button" id="btnDeliver" runat="server" onclick="DoAction('Deliver')" />
				<input type="button" id="btnDeliverAndWhiteList" runat="server" onclick="DoAction('Deliver+WLEM')" />
				<input type="button" id="btnDelete" runat="server" onclick="DoAction('Delete')" />
				<input type="button" id="btnDeleteAndBlackList" runat="server" onclick="DoAction('Delete+BLEM')" />
				<asp:Label id="lblMoreActions" runat="server" /> <select id="cmbMoreAction" runat="server" onchange="DoMoreAction(this)"></select>
			</td>
			<td align="right">
				<asp:Label id="lblMessages" runat="server" /> <asp:Label id="lblStartIndex" runat="server" /><asp:Label id="lblNoMessagesSeparator" runat="server" Text=" - " /><asp:Label id="lblEndIndex" runat="server" />
				<asp:Label id="lblOf" runat="server" /> <asp:Label id="lblTotalMsg" runat="server" />
				<a href="javascript:GoToPage(-1)">&lt;</a> <a href="javascript:GoToPage(1)">&gt;</a>
			</td>
		</tr>
	</table>
	<asp:Repeater id="rpt" runat="server">
		<HeaderTemplate><table class="grid"><tr><th><input type="checkbox" onclick="SelectAll(this)" /></th><th><a href="javascript:SortBy('Date')">%GRIDHEADER_DATE%</a></th><th><a href="javascript:SortBy('Sender')">%GRIDHEADER_SENDER%</a></th><th><a href="javascript:SortBy('Subject')">%GRIDHEADER_SUBJECT%</a></th><th><a href="javascript:SortBy('Folder')">%GRIDHEADER_FOLDER%</a></th></tr></HeaderTemplate>
		<ItemTemplate>
			<tr>
				<td><input type="checkbox" name="chkMsg" value="<%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "PPID"))) %>" /></td>
				<td><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "DateProcessedStr"))) %></td>
				<td><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "From"))) %></td>
				<td><a href="MessageDetail.aspx?PPID=<%# Server.UrlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "PPID"))) %>"><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Subject"))) %></a></td>
				<td><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "FolderName"))) %></td>
			</tr>
		</ItemTemplate>
		<FooterTemplate></table></FooterTemplate>
	</asp:Repeater>
	<table id="tblPager2" runat="server" class="pager">
		<tr>
			<td>
				<input type="button" id="btnDeliver2" runat="server" onclick="DoAction('Deliver')" />
				<input type="button" id="btnDeliverAndWhiteList2" runat="server" onclick="DoAction('Deliver+WLEM')" />
				<input type="button" id="btnDelete2" runat="server" onclick="DoAction('Delete')" />
				<input type="button" id="btnDeleteAndBlackList2" runat="server" onclick="DoAction('Delete+BLEM')" />
				<asp:Label id="lblMoreActions2" runat="server" /> <select id="cmbMoreAction2" runat="server" onchange="DoMoreAction(this)"></select>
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
	<input type="hidden" id="hidSelectedFolderFilter" runat="server" />
	<input type="hidden" id="hidSearchFreeTextSearch" runat="server" />
	<input type="hidden" id="hidSearchAdvCancel" runat="server" />
	<input type="hidden" id="hidSearchAdvShow" runat="server" />
	<input type="hidden" id="hidSearchAdvSender" runat="server" />
	<input type="hidden" id="hidSearchAdvRecipient" runat="server" />
	<input type="hidden" id="hidSearchAdvCc" runat="server" />
	<input type="hidden" id="hidSearchAdvSubject" runat="server" />
	<input type="hidden" id="hidSearchAdvAttachment" runat="server" />
	<input type="hidden" id="hidSearchAdvDateFrom" runat="server" />
	<input type="hidden" id="hidSearchAdvDateTo" runat="server" />
	<input type="hidden" id="hidSearchAdvFolder" runat="server" />
	<input type="hidden" id="hidSearchAdvFldRecursive" runat="server" />
	<input type="hidden" id="hidSearchAdvReturnAll" runat="server" />
	<input type="hidden" id="hidSearchAdvReturnCount" runat="server" />
	<input type="hidden" id="hidMessageNoMessagesSelected" runat="server" />
	<input type="hidden" name="hidAction" />
	<input type="hidden" name="hidSelectedMessages" />
	<input type="hidden" name="hidRequestedPage" />
	<pp:PopCal id="PopCal1" runat="server" />
	</div>
</form>
</body>
</html>
