// Stand-in for Telerik.Blazor: the browser calls the splitter and editor stand-ins need.
export function sizeOf(element, vertical) {
    const r = element.getBoundingClientRect();
    return vertical ? r.height : r.width;
}

export function initEditor(element, dotNetRef, paste) {
    element.addEventListener('input', () => dotNetRef.invokeMethodAsync('HtmlChanged', element.innerHTML));
    element.addEventListener('paste', e => {
        const html = e.clipboardData.getData('text/html');
        if (!html) return;
        e.preventDefault();
        const doc = new DOMParser().parseFromString(html, 'text/html');
        for (const tag of paste.stripTags || []) doc.body.querySelectorAll(tag).forEach(n => n.remove());
        const walker = doc.createTreeWalker(doc.body, NodeFilter.SHOW_ALL);
        const comments = [];
        for (let n = walker.currentNode; n; n = walker.nextNode()) {
            if (n.nodeType === Node.COMMENT_NODE && paste.removeHtmlComments) comments.push(n);
            if (n.nodeType === Node.ELEMENT_NODE && paste.removeAllAttributes) [...n.attributes].forEach(a => n.removeAttribute(a.name));
        }
        comments.forEach(c => c.remove());
        document.execCommand('insertHTML', false, doc.body.innerHTML);
    });
}

export function exec(element, command, value) {
    element.focus();
    if (command === 'setHtml') element.innerHTML = value ?? '';
    else if (command === 'insertImage') { const url = value || window.prompt('Image URL'); if (url) document.execCommand(command, false, url); }
    else document.execCommand(command, false, value);
    return element.innerHTML;
}
