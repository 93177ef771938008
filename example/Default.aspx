<%@ Page Language="C#" %>
<%@ Register Assembly="CustomWebControl" Namespace="CustomWebControl" TagPrefix="custom" %>
<html>
<body>
  <form id="form" runat="server">
    <asp:ScriptManager ID="ScriptManager" runat="server" />
    <custom:CustomWebControl ID="Custom" runat="server" />
  </form>
</body>
</html>
