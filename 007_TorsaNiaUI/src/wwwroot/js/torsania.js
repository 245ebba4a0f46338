// The functions the UI calls through JSRuntime: PHS.* and, under its newer name, CYVIREN.*.
(function () {
    const byClass = (className, elementName) => {
        const el = document.getElementsByClassName(className)[0];
        return el && elementName ? el.getElementsByTagName(elementName)[0] : el;
    };
    const rectOf = el => {
        const r = el.getBoundingClientRect();
        return { bottom: r.bottom, height: r.height, left: r.left, right: r.right, top: r.top, width: r.width, x: r.x, y: r.y };
    };

    // The chart note: the encounter's note HTML, whose links (cmd attributes), editable entry
    // areas (associatetag, canEdit), form drops and context menus call back into ChartNote.
    const notes = {};
    let savedAddendum = null;
    const partOf = el => el.closest('.Part');
    const noteEvents = (root, note) => {
        root.addEventListener('click', e => {
            const link = e.target.closest('[cmd]');
            if (link && root.contains(link)) {
                e.preventDefault();
                if (note.readOnly) return;
                // FormObjectCmdContextInfo holds whole pixels (Point, ElementRect of ints).
                const rect = rectOf(link);
                Object.keys(rect).forEach(k => rect[k] = Math.round(rect[k]));
                const context = {
                    mousePosition: { x: Math.round(e.clientX), y: Math.round(e.clientY) },
                    elementRect: rect,
                    windowInfo: { innerHeight: window.innerHeight, innerWidth: window.innerWidth }
                };
                const part = partOf(link);
                note.ref.invokeMethodAsync('DispatchChartEvent', 'LinkClicked', link.outerHTML, context,
                    part ? part.id : null, link.parentElement ? link.parentElement.outerHTML : '');
                return;
            }
            const area = e.target.closest('[associatetag][canEdit="true"]');
            if (area && root.contains(area) && !note.readOnly) {
                const part = partOf(area);
                note.ref.invokeMethodAsync('EditNote', part ? part.outerHTML : area.outerHTML, area.getAttribute('associatetag'));
            }
        });
        root.addEventListener('contextmenu', e => {
            const form = e.target.closest('[isForm="true"]');
            if (form && root.contains(form)) {
                e.preventDefault();
                note.ref.invokeMethodAsync('ShowFormMenu', e.clientX, e.clientY, form.id);
                return;
            }
            const selection = window.getSelection();
            const text = selection ? selection.toString() : '';
            const area = e.target.closest('[associatetag]');
            if (text.trim() && area && !note.readOnly) {
                e.preventDefault();
                savedAddendum = { range: selection.getRangeAt(0).cloneRange(), area: area, original: area.innerHTML };
                note.ref.invokeMethodAsync('ShowAddendMenu', e.clientX, e.clientY, text);
            }
        });
        // Whether a form is being dragged is asked once as the drag enters the note.
        root.addEventListener('dragenter', async e => {
            if (note.dragging === undefined) {
                note.dragging = false;
                note.dragging = await note.ref.invokeMethodAsync('InFormDragMode');
            }
        });
        root.addEventListener('dragover', e => {
            if (note.dragging && partOf(e.target)) e.preventDefault();
        });
        root.addEventListener('drop', e => {
            const part = partOf(e.target);
            if (!part) return;
            e.preventDefault();
            const r = part.getBoundingClientRect();
            note.ref.invokeMethodAsync('DropForm', part.id, e.clientY < r.top + r.height / 2 ? 'before' : 'after');
        });
    };

    const api = {
        focusByClass: (className, elementName) => { const el = byClass(className, elementName); if (el) el.focus(); },
        selectByClass: (className, elementName) => { const el = byClass(className, elementName); if (el) { el.focus(); if (el.select) el.select(); } },
        focusToEndByClassName: className => {
            const el = byClass(className);
            if (!el) return;
            el.focus();
            const range = document.createRange();
            range.selectNodeContents(el);
            range.collapse(false);
            const selection = window.getSelection();
            selection.removeAllRanges();
            selection.addRange(range);
        },
        clickById: id => { const el = document.getElementById(id); if (el) el.click(); },
        scrollIntoViewById: id => { const el = document.getElementById(id); if (el) el.scrollIntoView({ block: 'nearest' }); },
        scrollTableIntoView: (selector, row) => {
            const table = document.querySelector(selector);
            const rows = table ? table.querySelectorAll('tbody tr') : [];
            if (rows[row]) rows[row].scrollIntoView({ block: 'nearest' });
        },
        back: () => history.back(),
        openInTab: url => { window.open(url, '_blank'); },
        logout: () => { location.href = document.baseURI + 'home/logout'; },
        playSound: url => new Audio(url).play(),
        backspace: count => { for (let i = 0; i < count; i++) document.execCommand('delete'); },
        getCaretPosition: () => {
            const selection = window.getSelection();
            const r = selection && selection.rangeCount ? selection.getRangeAt(0).getBoundingClientRect() : { left: 0, bottom: 0, top: 0 };
            return { cursorX: Math.round(r.left), cursorY: Math.round(r.bottom), cursorTop: Math.round(r.top),
                browserInnerWidth: window.innerWidth, browserInnerHeight: window.innerHeight };
        },
        downloadFileFromStream: async (fileName, mimeType, streamRef) => {
            const blob = new Blob([await streamRef.arrayBuffer()], { type: mimeType });
            const url = URL.createObjectURL(blob);
            const a = document.createElement('a');
            a.href = url;
            a.download = fileName ?? '';
            a.click();
            URL.revokeObjectURL(url);
        },
        setupResizeObserver: (dotNetRef, element, methodName) => {
            new ResizeObserver(() => dotNetRef.invokeMethodAsync(methodName)).observe(element);
        },
        // Marks a dialog's content while it is scrolled, so its header can show it.
        setupScrollObserver: element => {
            element.addEventListener('scroll', () => element.classList.toggle('scrolled', element.scrollTop > 0));
        },
        setModalFullscreenById: id => {
            const el = document.getElementById(id);
            const modal = el && el.closest('.blazored-modal');
            if (modal) modal.classList.toggle('fullscreen');
        },
        // A scanner types startChar, the code and stopChar; the code goes to the static .NET method.
        startBarCodeDispatcher: (startChar, stopChar, methodName) => {
            let code = null;
            api.stopBarCodeDispatcher();
            api.barCodeListener = e => {
                if (e.key === startChar) { code = ''; e.preventDefault(); }
                else if (code !== null && e.key === stopChar) { DotNet.invokeMethodAsync('TorsaNia.UI', methodName, code); code = null; e.preventDefault(); }
                else if (code !== null && e.key.length === 1) { code += e.key; e.preventDefault(); }
            };
            document.addEventListener('keydown', api.barCodeListener, true);
        },
        stopBarCodeDispatcher: () => {
            if (api.barCodeListener) document.removeEventListener('keydown', api.barCodeListener, true);
            api.barCodeListener = null;
        },
        // P5 hosts the /P5/ pages in a frame: commands go up to it, and its messages come down.
        P5: {
            registerForMessages: dotNetRef => {
                window.addEventListener('message', e => dotNetRef.invokeMethodAsync('ProcessMessage',
                    typeof e.data === 'string' ? e.data : JSON.stringify(e.data)));
            },
            sendMessage: message => window.parent.postMessage(JSON.stringify(message), '*')
        },
        ChartNote: {
            prepareNote: (dotNetRef, id, html, readOnly) => {
                const root = document.getElementById(id);
                if (!root) return;
                root.innerHTML = html;
                root.querySelectorAll('[canEdit="true"]').forEach(el => el.classList.toggle('can-edit', !readOnly));
                const note = notes[id];
                if (note && note.root === root) { note.ref = dotNetRef; note.readOnly = readOnly; return; }
                notes[id] = { root: root, ref: dotNetRef, readOnly: readOnly };
                noteEvents(root, notes[id]);
            },
            resetFormDrag: () => Object.values(notes).forEach(note => note.dragging = undefined),
            // Puts the addendum beside the text selected when the addendum menu opened and
            // returns the entry area's note before and after, for AddendNoteCommand.
            completeInlineAddendum: text => {
                if (!savedAddendum) return null;
                const { range, area, original } = savedAddendum;
                savedAddendum = null;
                const addendum = document.createElement('span');
                addendum.className = 'InlineAddendum';
                const oldText = document.createElement('span');
                oldText.className = 'InlineAddendumOldText';
                oldText.appendChild(range.extractContents());
                const newText = document.createElement('span');
                newText.className = 'InlineAddendumNewText';
                newText.textContent = text;
                addendum.append(oldText, newText);
                range.insertNode(addendum);
                const part = partOf(area);
                return { originalNote: original, addendedNote: area.innerHTML, associateTag: area.getAttribute('associatetag'), notePartId: part ? part.id : null };
            }
        },
        getBoundingClientRect: id => { const el = document.getElementById(id); return el ? rectOf(el) : null; },
        getBoundingClientRectForElement: element => rectOf(element),
        // Measures text in the page's font at the given size, in whole pixels.
        measureText: (text, fontSize) => {
            const span = document.createElement('span');
            span.style.cssText = `position:absolute;visibility:hidden;white-space:nowrap;font-size:${fontSize}px`;
            span.textContent = text;
            (document.getElementById('measure-helper') || document.body).appendChild(span);
            const result = { width: Math.ceil(span.offsetWidth), height: Math.ceil(span.offsetHeight) };
            span.remove();
            return result;
        }
    };

    window.PHS = api;
    window.CYVIREN = api;
})();
