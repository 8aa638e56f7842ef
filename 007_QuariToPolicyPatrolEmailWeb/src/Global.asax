<%@ Application Inherits="QuariTo.PolicyPatrol.Email.Web.Global" %>
