<%@ Application Inherits="PolicyPatrolWebManager.Global" %>
