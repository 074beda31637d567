<%@ Application Language="C#" Inherits="ralroto.Global" %>
