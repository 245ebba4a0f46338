// Stand-in for DevExpress.Blazor: the browser calls the stand-in components need.
export function watchMedia(query, dotNetRef) {
    const list = window.matchMedia(query);
    const changed = () => dotNetRef.invokeMethodAsync('MediaChanged', list.matches);
    list.addEventListener('change', changed);
    changed();
    return { dispose: () => list.removeEventListener('change', changed) };
}

export function rectOf(selector) {
    const element = selector ? document.querySelector(selector) : null;
    if (!element) return null;
    const r = element.getBoundingClientRect();
    return { left: r.left, top: r.top, right: r.right, bottom: r.bottom };
}
