// Client script of the quarantine pages: selection in the lists, the actions, paging, sorting, the
// advanced search panel, the MaxEntry cookie and the message body views. The list pages post their
// form as a plain post, without view state, and read their state back from the hidden fields.

function Field(name)
{
	return document.getElementsByName(name)[0] || document.getElementById(name);
}

function Text(id)
{
	var e = document.getElementById(id);
	return e ? (e.textContent || e.innerText || "") : "";
}

// Posts the page's form without its view state and postback fields, so the page takes it as a
// new request (IsPostBack false) and restores itself from the hidden fields.
function PostPage()
{
	var form = document.forms[0];
	var names = ["__VIEWSTATE", "__VIEWSTATEGENERATOR", "__VIEWSTATEENCRYPTED", "__EVENTTARGET", "__EVENTARGUMENT", "__EVENTVALIDATION", "__LASTFOCUS"];
	for (var i = 0; i < names.length; i++)
	{
		var f = form.elements[names[i]];
		if (f)
			f.disabled = true;
	}
	form.submit();
}

// The page now shown, from the first index of the pager and the page's PageSize.
function CurrentPage()
{
	var start = parseInt(Text("lblStartIndex"), 10) || 1;
	return Math.floor((start - 1) / PageSize) + 1;
}

function GoToPage(delta)
{
	var total = parseInt(Text("lblTotalMsg"), 10) || 0;
	var last = Math.max(1, Math.ceil(total / PageSize));
	Field("hidRequestedPage").value = Math.min(Math.max(1, CurrentPage() + delta), last);
	PostPage();
}

// A second click on the sorted column reverses its order.
function SortBy(column)
{
	var col = Field("hidCurrentSortColumn"), order = Field("hidCurrentSortOrder");
	order.value = (col.value == column && order.value == "default") ? "reverse" : "default";
	col.value = column;
	Field("hidRequestedPage").value = 1;
	PostPage();
}

function SelectAll(box)
{
	var boxes = document.getElementsByName("chkMsg");
	for (var i = 0; i < boxes.length; i++)
		boxes[i].checked = box.checked;
}

// The value a checked row gives for an action: the message id on the quarantine lists; on the
// history lists the IP address (..IP actions), the sender's domain (..DN) or the sender (..EM).
function ValueFor(box, action)
{
	var ip = box.getAttribute("data-ip");
	if (ip == null)
		return box.value;
	var kind = action.substring(action.length - 2);
	if (kind == "IP")
		return ip;
	if (kind == "DN")
		return box.value.substring(box.value.indexOf("@") + 1);
	return box.value;
}

function DoAction(action)
{
	var boxes = document.getElementsByName("chkMsg"), list = [];
	for (var i = 0; i < boxes.length; i++)
	{
		var value = boxes[i].checked ? ValueFor(boxes[i], action) : "";
		if (value.length > 0 && list.indexOf(value) < 0)
			list.push(value);
	}
	if (list.length == 0)
	{
		alert(Field("hidMessageNoMessagesSelected").value);
		return;
	}
	Field("hidAction").value = action;
	Field("hidSelectedMessages").value = list.join(",");
	Field("hidRequestedPage").value = CurrentPage();
	PostPage();
}

function DoMoreAction(select)
{
	var action = select.value;
	select.selectedIndex = 0;
	if (action.length > 0)
		DoAction(action);
}

function ShowAdvancedSearch()
{
	document.getElementById("advancedsearch").style.display = "block";
	Field("hidSearchAdvShow").value = "true";
}

// Closing the panel ends the advanced search: the list shows the folder again.
function CloseAdvancedSearch()
{
	Field("hidSearchAdvShow").value = "false";
	Field("hidSearchAdvCancel").value = "true";
	Field("hidRequestedPage").value = 1;
	PostPage();
}

function ClearAdvancedSearch()
{
	var inputs = document.getElementById("advancedsearch").getElementsByTagName("input");
	for (var i = 0; i < inputs.length; i++)
	{
		if (inputs[i].type == "text")
			inputs[i].value = "";
	}
}

// Keeps the number typed in the box as a cookie; the box is found by its id in any case, as the
// browsers the pages were written for did.
function SetCookieValue(id, name)
{
	var inputs = document.getElementsByTagName("input");
	for (var i = 0; i < inputs.length; i++)
	{
		if (inputs[i].id.toLowerCase() == id.toLowerCase())
		{
			document.cookie = name + "=" + encodeURIComponent(inputs[i].value) + "; expires=Fri, 31 Dec 9999 23:59:59 GMT; path=/";
			return;
		}
	}
}

// Message detail: the plain text (the HTML when there is none), the HTML (in a sandboxed frame,
// without scripts) or the headers.
function ShowBody(kind)
{
	var body = document.getElementById("txtMessageBody");
	var html = Field("hidHtml").value;
	if ((kind == "html" || (kind == "text" && Field("hidPlainText").value.length == 0)) && html.length > 0)
	{
		body.innerHTML = "";
		var frame = document.createElement("iframe");
		frame.setAttribute("sandbox", "");
		frame.className = "body";
		frame.srcdoc = html;
		body.appendChild(frame);
		return;
	}
	var pre = document.createElement("pre");
	pre.textContent = Field(kind == "header" ? "hidHeader" : "hidPlainText").value;
	body.innerHTML = "";
	body.appendChild(pre);
}
