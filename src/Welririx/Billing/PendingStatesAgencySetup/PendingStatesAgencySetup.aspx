<%@ Page Language="C#" Inherits="Welririx.Billing.PendingStatesAgencySetup" %>
<%@ Register TagPrefix="wx" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx" %>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<table>
<tr><th></th><th>Arrangement</th><th>Bankruptcy</th><th>Collection</th><th>Dispute</th><th>Lien</th><th>Variant</th></tr>
<tr><th>Arrangement</th>
<td><wx:DropDownBox ID="ddbArrangement00" runat="server" /></td>
<td><wx:DropDownBox ID="ddbArrangement01" runat="server" /></td>
<td><wx:DropDownBox ID="ddbArrangement02" runat="server" /></td>
<td><wx:DropDownBox ID="ddbArrangement03" runat="server" /></td>
<td><wx:DropDownBox ID="ddbArrangement04" runat="server" /></td>
<td><wx:DropDownBox ID="ddbArrangement05" runat="server" /></td></tr>
<tr><th>Bankruptcy</th>
<td><wx:DropDownBox ID="ddbBankruptcy10" runat="server" /></td>
<td><wx:DropDownBox ID="ddbBankruptcy11" runat="server" /></td>
<td><wx:DropDownBox ID="ddbBankruptcy12" runat="server" /></td>
<td><wx:DropDownBox ID="ddbBankruptcy13" runat="server" /></td>
<td><wx:DropDownBox ID="ddbBankruptcy14" runat="server" /></td>
<td><wx:DropDownBox ID="ddbBankruptcy15" runat="server" /></td></tr>
<tr><th>Collection</th>
<td><wx:DropDownBox ID="ddbCollection20" runat="server" /></td>
<td><wx:DropDownBox ID="ddbCollection21" runat="server" /></td>
<td><wx:DropDownBox ID="ddbCollection22" runat="server" /></td>
<td><wx:DropDownBox ID="ddbCollection23" runat="server" /></td>
<td><wx:DropDownBox ID="ddbCollection24" runat="server" /></td>
<td><wx:DropDownBox ID="ddbCollection25" runat="server" /></td></tr>
<tr><th>Dispute</th>
<td><wx:DropDownBox ID="ddbDispute30" runat="server" /></td>
<td><wx:DropDownBox ID="ddbDispute31" runat="server" /></td>
<td><wx:DropDownBox ID="ddbDispute32" runat="server" /></td>
<td><wx:DropDownBox ID="ddbDispute33" runat="server" /></td>
<td><wx:DropDownBox ID="ddbDispute34" runat="server" /></td>
<td><wx:DropDownBox ID="ddbDispute35" runat="server" /></td></tr>
<tr><th>Lien</th>
<td><wx:DropDownBox ID="ddbLien40" runat="server" /></td>
<td><wx:DropDownBox ID="ddbLien41" runat="server" /></td>
<td><wx:DropDownBox ID="ddbLien42" runat="server" /></td>
<td><wx:DropDownBox ID="ddbLien43" runat="server" /></td>
<td><wx:DropDownBox ID="ddbLien44" runat="server" /></td>
<td><wx:DropDownBox ID="ddbLien45" runat="server" /></td></tr>
<tr><th>Variant</th>
<td><wx:DropDownBox ID="ddbVariant50" runat="server" /></td>
<td><wx:DropDownBox ID="ddbVariant51" runat="server" /></td>
<td><wx:DropDownBox ID="ddbVariant52" runat="server" /></td>
<td><wx:DropDownBox ID="ddbVariant53" runat="server" /></td>
<td><wx:DropDownBox ID="ddbVariant54" runat="server" /></td>
<td><wx:DropDownBox ID="ddbVariant55" runat="server" /></td></tr>
</table>
<button type="submit" name="PageEvent" value="OnSaveLineItemPendingState">Save</button>
</form>
</body>
</html>
