<%@ Page language="c#" AutoEventWireup="false" Inherits="QuariTo.PolicyPatrol.Email.Web.speak" %>
