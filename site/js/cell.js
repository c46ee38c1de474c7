// 运行端页面的客户端函数(单据、档案、报表、流程)。页面上的 Cell 控件(ActiveX)装好时由它打开模板；
// 浏览器里没有该控件时，单据主表的字段以输入框列出，保存时按 Cell 的格式(singlenode)交给 CellPage.updatebill。
var cell = null, formID = '', funstr = '', curHiden = '';
// Internet Explorer 的 document.frames 与不分大小写的 id：页面答复里的 document.frames["frame"](记录表格)与 'cell1'(页面上是 Cell1)
if (!document.frames) document.frames = window.frames;
var byId = document.getElementById;
document.getElementById = function (id) { return byId.call(document, id) || document.querySelector('[id="' + id + '" i]'); };
function hasCell() { return cell != null && typeof cell.ReadFromURL != 'undefined'; }
function LoginCell(c) { cell = c; if (hasCell()) cell.attachEvent('CalcFuncEx', lookup); }
// 单元格第二公式里的引用函数(数据规范、业务引用)：值由 CellPage.ExcuteUserFun 给出(每行一项："显示\t值"，没有 \t 的一行即是值)，作为该单元格的下拉选择(没有控件时为输入框的可选值)
function lookup(col, row, sheet, name) {
    var t = CellPage.ExcuteUserFun('<document><var type="0" name="' + name + '"></var></document>', formID).value;
    if (hasCell() && t && t.Rows.length) cell.SetDroplistCell(col, row, sheet, t.Rows[0].results || '', 0);
    return t && t.Rows.length ? t.Rows[0].results || '' : '';
}
function newGuid() {
    return 'xxxxxxxx-xxxx-4xxx-yxxx-xxxxxxxxxxxx'.replace(/[xy]/g, function (c) { var r = Math.random() * 16 | 0; return (c == 'x' ? r : (r & 3 | 8)).toString(16); });
}
// 打开模板(及记录)：testOpenfile.aspx 给出 .cll 文件；args 如 "&Bid=..."、"&type=1"(报表)、"&wfid=..&Bid=.."
function CreateBill(args) {
    var url = 'testOpenfile.aspx?id=' + formID + (args || '');
    var bid = /Bid=([^&]*)/.exec(args || '');
    var isNew = document.getElementById('IsNew'), b = document.getElementById('Bid');
    if (b) { b.value = bid && bid[1] ? bid[1] : newGuid(); }
    if (isNew) isNew.value = bid && bid[1] ? 'false' : 'true';
    if (bid && bid[1] && document.getElementById('RadMenu1')) controlrights(); // 已存单据
    if (hasCell()) { cell.ReadFromURL(url); return; }
    var box = document.getElementById('fields');
    if (!box) return;
    if (/type=1/.test(args || '')) { box.innerHTML = '<a href="' + url + '">报表文件(.cll)</a>'; return; }
    var x = new XMLHttpRequest(); x.open('GET', url, false); x.send(); // 如控件一样读模板：已存单据的记录由服务器端放进 Session["bill"]，GetBillCols 给出其值
    var cols = CellPage.GetBillCols(formID).value || '', html = '';
    var rows = cols ? cols.split('\n') : [];
    for (var i = 0; i < rows.length; i++) {
        var f = rows[i].split('\t');
        html += '<tr><th>' + f[0] + '</th><td><input type="text" class="field" name="f_' + f[1] + '" data-id="' + f[1] + '" data-wf="' + f[2] + '" list="l_' + f[1] + '" value="' + (f[4] || '').replace(/&/g, '&amp;').replace(/"/g, '&quot;') + '" />'
            + (f[3] ? '<datalist id="l_' + f[1] + '">' + lookup(0, 0, 0, f[3]).replace(/([^\t\r\n]+)\t?([^\r\n]*)[\r\n]*/g, function (m, t, v) { return '<option value="' + (v || t) + '">' + t + '</option>'; }) + '</datalist>' : '') + '</td></tr>'; // 引用函数的值作为可选值
    }
    box.innerHTML = '<table class="fields">' + html + '</table>';
}
// 输入框里的值，交给服务器端的待存单据(Session["bill"])
function collectBill() {
    if (hasCell()) return;
    var inputs = document.getElementsByTagName('input'), finfo = '';
    for (var i = 0; i < inputs.length; i++)
        if (inputs[i].className == 'field')
            finfo += "<singlenode id='" + inputs[i].getAttribute('data-id') + "' value='" + inputs[i].value.replace(/[<>&']/g, '') + "' type='1' />"
                + (inputs[i].getAttribute('data-wf') ? "<workflow var='" + inputs[i].getAttribute('data-wf') + "' value='" + encodeURIComponent(inputs[i].value.replace(/[<>&']/g, '')) + "' />" : ''); // 流转条件读的工作流变量
    CellPage.updatebill(finfo);
}
function saveBill() { collectBill(); var msg = CellPage.validate(formID, document.getElementById('Bid').value).value; if (msg) { alert(msg); return; } __doPostBack('LinkButton1', ''); }
function saveafter() { }
// 已存单据的按钮按该单据上的权限(CellPage.controlright：新增、修改、删除、作废、导入、打印、导出、反作废)
function controlrights() {
    var r = (CellPage.controlright(formID, document.getElementById('Bid').value).value || '').split('|'), menus = ['新增', '保存', '删除', '作废', '导入', '打印', '导出', '取消作废'];
    for (var i = 0; i < menus.length; i++) { setMenu(menus[i], r[i + 1] == '1'); if (menus[i] == '打印') setMenu('预览', r[i + 1] == '1'); }
}
// 记录表格点中一行：服务器端回发后打开 Bid 里的单据
function openfile() { CreateBill('&Bid=' + document.getElementById('Bid').value); }
function undiabledpanelbar() { }
function refreshCell(arg) { var a = arg.split('|'); if (a[0] == 'donext') DoNext(a[1]); }
function DoNext(arg) { location.href = arg.indexOf('ViewBill.aspx') == 0 ? arg : 'ViewBill.aspx?formID=' + formID + '&bID=' + document.getElementById('Bid').value + arg; }
function showSeniorSearch(url, w, h, title) { window.open(url, '_blank', 'width=' + w + ',height=' + h); }
function GetRadWindow() { return { Close: function () { window.close(); }, BrowserWindow: window.opener || window }; }
function setMenu(text, enabled) {
    var a = document.getElementsByTagName('a');
    for (var i = 0; i < a.length; i++) if (/\brmLink\b/.test(a[i].className) && a[i].innerHTML == text) { a[i].className = enabled ? 'rmLink' : 'rmLink rmDisabled'; a[i].style.pointerEvents = enabled ? '' : 'none'; }
}
function ControlBtn() { }
function HideOthers() { }
function importinafter() { location.reload(); }
