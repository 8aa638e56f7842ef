<%@ Control Language="c#" AutoEventWireup="false" Inherits="PolicyPatrolWebManager.PopCal" %>
<div id="popcal" style="display:none"></div>
<script type="text/javascript">
// Pop-up calendar: ShowPopCal(id) opens the month of the box's date under the box; a day written
// back in the page's date format (hidDateFormat: d, dd, M, MM, yyyy).
var PopCalMonth, PopCalTarget;

function ShowPopCal(id)
{
	PopCalTarget = document.getElementById(id);
	var d = new Date(Date.parse(PopCalTarget.value));
	if (isNaN(d.getTime()))
		d = new Date();
	PopCalMonth = new Date(d.getFullYear(), d.getMonth(), 1);
	var cal = document.getElementById("popcal"), r = PopCalTarget.getBoundingClientRect();
	cal.style.left = (r.left + window.scrollX) + "px";
	cal.style.top = (r.bottom + window.scrollY) + "px";
	cal.style.display = "block";
	DrawPopCal();
}

function PopCalMove(months)
{
	PopCalMonth = new Date(PopCalMonth.getFullYear(), PopCalMonth.getMonth() + months, 1);
	DrawPopCal();
}

function DrawPopCal()
{
	var m = PopCalMonth, first = m.getDay(), days = new Date(m.getFullYear(), m.getMonth() + 1, 0).getDate();
	var html = "<table><tr><td><a href='javascript:PopCalMove(-1)'>&lt;</a></td><td colspan='5'>" + (m.getMonth() + 1) + " / " + m.getFullYear() +
		"</td><td><a href='javascript:PopCalMove(1)'>&gt;</a></td></tr><tr>";
	for (var i = 0; i < first; i++)
		html += "<td></td>";
	for (var day = 1; day <= days; day++)
	{
		if (day > 1 && (first + day - 1) % 7 == 0)
			html += "</tr><tr>";
		html += "<td><a href='javascript:PopCalPick(" + day + ")'>" + day + "</a></td>";
	}
	html += "</tr><tr><td colspan='7'><a href='javascript:PopCalClose()'>X</a></td></tr></table>";
	document.getElementById("popcal").innerHTML = html;
}

function PopCalPick(day)
{
	var d = new Date(PopCalMonth.getFullYear(), PopCalMonth.getMonth(), day);
	var parts = { "yyyy": d.getFullYear(), "MM": ("0" + (d.getMonth() + 1)).slice(-2), "M": d.getMonth() + 1, "dd": ("0" + day).slice(-2), "d": day };
	PopCalTarget.value = document.getElementById("hidDateFormat").value.replace(/yyyy|MM|M|dd|d/g, function (t) { return parts[t]; });
	PopCalClose();
}

function PopCalClose()
{
	document.getElementById("popcal").style.display = "none";
}
</script>
