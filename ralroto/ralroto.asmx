<%@ WebService Language="C#" Class="ralroto.vimpxe" %>
