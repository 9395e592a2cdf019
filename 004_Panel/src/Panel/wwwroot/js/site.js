// Helpers shared by the layout and the pages: SysResult access, messages, JSON posts.
function SysValue(r) { return r == null ? null : (r.Value !== undefined ? r.Value : r.value); }
function SysOk(r) { return !!r && (r.IsSuccess !== undefined ? r.IsSuccess : r.isSuccess); }
function ShowMessage(text, ok) {
    if (!text) return;
    var box = $('#pageMessage');
    if (!box.length) { alert(text); return; }
    box.attr('class', 'alert alert-' + (ok ? 'success' : 'danger')).css('white-space', 'pre-line').text(String(text).split('<br>').join('\n').trim()).show();
    clearTimeout(box.data('t')); box.data('t', setTimeout(function () { box.fadeOut(); }, 6000));
}
function FormatNumber(v) { return (v === '' || v == null || isNaN(v)) ? v : Number(v).toLocaleString('en-US'); }
function ShowResult(r) { ShowMessage(r ? (r.Message !== undefined ? r.Message : r.message) : '', SysOk(r)); }
function PostJson(url, body) {
    return $.ajax({ url: url, type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json', data: JSON.stringify(body) })
        .fail(function (x) { ShowMessage(x.status + ' ' + (x.statusText || ''), false); });
}
function CleanEntity(o) {
    if ($.isArray(o)) return $.map(o, function (x) { return [CleanEntity(x)]; });
    if (o === null || typeof o !== 'object') return o;
    var r = {};
    $.each(o, function (k, v) { if (v !== '' && v !== undefined) r[k] = CleanEntity(v); });
    return r;
}
