<%@ Application Language="C#" Codebehind="src/Global.asax.cs" Inherits="RENBEBEX.Reports.Global" %>
