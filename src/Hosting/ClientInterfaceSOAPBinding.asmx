<%@ WebService Language="C#" Class="Nokia.Omsi.Internal.Messaging.Module.v22.Server.ClientInterfaceSOAPBinding" %>
