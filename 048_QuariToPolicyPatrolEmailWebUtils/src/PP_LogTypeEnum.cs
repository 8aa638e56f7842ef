/*
 * Lists four log entry kinds: information, warning, error and exception.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Web.Utils{
	public enum PP_LogTypeEnum{
		Information,
		Warning,
		Error,
		Exception
	}
}
