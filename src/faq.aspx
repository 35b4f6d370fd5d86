<%@ Page Language="C#" AutoEventWireup="true" Inherits="faq" %>
<html><head><title>F.A.Q.</title></head><body><form runat="server">
<h1>F.A.Q.</h1>
<p>Name <asp:TextBox ID="txtOwnersName" runat="server" />
<asp:RequiredFieldValidator ID="vreqOwnerName" runat="server" ControlToValidate="txtOwnersName" ErrorMessage="Your name is required" /></p>
<p>Email <asp:TextBox ID="txtemail" runat="server" />
<asp:RequiredFieldValidator ID="vreqEmail" runat="server" ControlToValidate="txtemail" ErrorMessage="Your email is required" Display="Dynamic" />
<asp:RegularExpressionValidator ID="vregEmail" runat="server" ControlToValidate="txtemail" ErrorMessage="Enter a valid email address"
    ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
<p>Phone (<asp:TextBox ID="txtHomePhone" runat="server" MaxLength="3" />) <asp:TextBox ID="txtHomePhone2" runat="server" MaxLength="3" />-<asp:TextBox ID="txtHomePhone3" runat="server" MaxLength="4" />
<asp:RequiredFieldValidator ID="vreqHomePhone1" runat="server" ControlToValidate="txtHomePhone" ErrorMessage="*" />
<asp:RequiredFieldValidator ID="vreqHomePhone2" runat="server" ControlToValidate="txtHomePhone2" ErrorMessage="*" />
<asp:RequiredFieldValidator ID="vreqHomePhone3" runat="server" ControlToValidate="txtHomePhone3" ErrorMessage="*" /></p>
<p>Question <asp:TextBox ID="txtQuestion" runat="server" TextMode="MultiLine" />
<asp:RequiredFieldValidator ID="vreqQuestion" runat="server" ControlToValidate="txtQuestion" ErrorMessage="Your question is required" /></p>
<asp:Button ID="btSubmit" runat="server" Text="Submit" OnClick="Click_btnSubmit" />
<asp:Button ID="btClear" runat="server" Text="Clear" OnClick="Click_btnClear" CausesValidation="false" />
</form></body></html>
