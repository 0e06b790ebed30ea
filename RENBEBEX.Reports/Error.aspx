<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="src/Error.aspx.cs" Inherits="RENBEBEX.Reports.Error" %>
