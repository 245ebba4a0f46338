// Stand-in for SoloX.BlazorJsBlob: browser Blobs and their object URLs.
export function createObjectUrl(bytes, type) {
    return URL.createObjectURL(new Blob([bytes], { type }));
}

export function revokeObjectUrl(url) {
    URL.revokeObjectURL(url);
}
