<%@ Control Language="c#" AutoEventWireup="false" Inherits="PolicyPatrolWebManager.UserCntlSearch" %>
<asp:TextBox id="txtSearch" runat="server" Columns="30" />
<asp:Button id="btnSearch" runat="server" CausesValidation="false" />
<a id="lnkAdvancedSearch" runat="server" href="javascript:ShowAdvancedSearch()"></a>
