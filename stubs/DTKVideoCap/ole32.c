/*
 * Stand-in for COM and the video capture library whose interop is in DTKVideoCapLib, which
 * Linux does not have. Built into libole32.dll.so, it gives Mono the CoCreateInstance that
 * `new VideoCaptureClass()` calls, and a VideoCapture object whose "video" is the picture file
 * named in <VideoSource>: every frame is that picture, loaded with libgdiplus. There is no device,
 * no real video and no overlay.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER ((HRESULT)0x80004003)
#define E_UNEXPECTED ((HRESULT)0x8000FFFF)
#define E_FILE_NOT_FOUND ((HRESULT)0x80070002)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)

static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IDispatch = { 0x00020400, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID CLSID_VideoCapture = { 0x921C1241, 0x1FA6, 0x4928, { 0xB3, 0xC0, 0x3D, 0xF9, 0x23, 0x23, 0x49, 0xF9 } };
static const GUID IID_IVideoCapture = { 0x9CA41286, 0xED2E, 0x456B, { 0x9A, 0x5C, 0x16, 0x47, 0x17, 0xA8, 0x4D, 0xF9 } };
static const GUID IID_IFrameImage = { 0xBDB5CFCC, 0x22A5, 0x4296, { 0x9D, 0x02, 0x85, 0x48, 0x5B, 0xEB, 0x39, 0xE0 } };

/* From libgdiplus: under Mono an HBITMAP is a GpBitmap pointer. */
extern int GdipCreateBitmapFromFile(const uint16_t *filename, void **bitmap);
extern int GdipDisposeImage(void *image);

/* A COM object: its vtable, its reference count, and the interface it answers to. */
typedef struct Object {
    void **vtbl;
    int refs;
    const GUID *iid;
} Object;

typedef struct {
    Object com;
    int started;
    uint16_t *config;    /* the XML given to SetConfigXml */
    uint32_t configBytes;
} VideoCapture;

typedef struct {
    Object com;
    void *bitmap;
} FrameImage;

static int same(const GUID *a, const GUID *b) { return memcmp(a, b, sizeof(GUID)) == 0; }

static HRESULT QueryInterface(Object *o, const GUID *iid, void **out)
{
    if (!out)
        return E_POINTER;
    if (same(iid, &IID_IUnknown) || same(iid, &IID_IDispatch) || same(iid, o->iid)) {
        o->refs++;
        *out = o;
        return S_OK;
    }
    *out = NULL;
    return E_NOINTERFACE;
}

static uint32_t AddRef(Object *o) { return ++o->refs; }

static uint32_t ReleaseCapture(VideoCapture *v)
{
    if (--v->com.refs > 0)
        return v->com.refs;
    free(v->config);
    free(v);
    return 0;
}

static uint32_t ReleaseFrame(FrameImage *f)
{
    if (--f->com.refs > 0)
        return f->com.refs;
    GdipDisposeImage(f->bitmap);
    free(f);
    return 0;
}

/* The four IDispatch slots, and every slot that nothing here calls. */
static HRESULT NotImpl() { return E_NOTIMPL; }

static HRESULT GetHBitmap(FrameImage *f, int64_t *hBitmap)
{
    *hBitmap = (int64_t)(intptr_t)f->bitmap;
    return S_OK;
}

static void *frameVtbl[] = {
    QueryInterface, AddRef, ReleaseFrame, NotImpl, NotImpl, NotImpl, NotImpl,
    GetHBitmap
};

static HRESULT StartCapture(VideoCapture *v) { v->started = 1; return S_OK; }

static HRESULT StopCapture(VideoCapture *v) { v->started = 0; return S_OK; }

/* A BSTR: a 4-byte length in bytes, then UTF-16 text and a 0; the pointer is to the text. */
static uint16_t *NewBstr(const uint16_t *text, uint32_t bytes)
{
    char *p = malloc(4 + bytes + 2);
    memcpy(p, &bytes, 4);
    if (bytes)
        memcpy(p + 4, text, bytes);
    memset(p + 4 + bytes, 0, 2);
    return (uint16_t *)(p + 4);
}

static HRESULT GetConfigXml(VideoCapture *v, uint16_t **configXml)
{
    *configXml = NewBstr(v->config, v->configBytes);
    return S_OK;
}

static HRESULT SetConfigXml(VideoCapture *v, const uint16_t *configXml)
{
    uint32_t bytes = configXml ? ((const uint32_t *)configXml)[-1] : 0;
    free(v->config);
    v->config = malloc(bytes + 2);
    if (bytes)
        memcpy(v->config, configXml, bytes);
    v->config[bytes / 2] = 0;
    v->configBytes = bytes;
    return S_OK;
}

static int starts(const uint16_t *s, const char *ascii)
{
    for (; *ascii; s++, ascii++)
        if (*s != (uint16_t)*ascii)
            return 0;
    return 1;
}

/* The text of <VideoSource> with the five XML entities undone, or NULL when there is none. */
static uint16_t *VideoSource(const VideoCapture *v)
{
    static const char *entities[][2] = { { "&lt;", "<" }, { "&gt;", ">" }, { "&amp;", "&" }, { "&quot;", "\"" }, { "&apos;", "'" } };
    const uint16_t *s = v->config;
    if (!s)
        return NULL;
    for (; *s && !starts(s, "<VideoSource>"); s++)
        ;
    if (!*s)
        return NULL;
    s += strlen("<VideoSource>");
    uint16_t *path = malloc(v->configBytes + 2), *d = path;
    while (*s && !starts(s, "</VideoSource>")) {
        size_t i, n = sizeof(entities) / sizeof(entities[0]);
        for (i = 0; i < n && !starts(s, entities[i][0]); i++)
            ;
        if (i < n) {
            *d++ = (uint16_t)entities[i][1][0];
            s += strlen(entities[i][0]);
        } else {
            *d++ = *s++;
        }
    }
    *d = 0;
    return path;
}

static HRESULT GetCurrentFrame(VideoCapture *v, FrameImage **frame)
{
    void *bitmap = NULL;
    uint16_t *path;
    int status;

    *frame = NULL;
    if (!v->started)
        return E_UNEXPECTED;
    path = VideoSource(v);
    if (!path)
        return E_FILE_NOT_FOUND;
    status = GdipCreateBitmapFromFile(path, &bitmap);
    free(path);
    if (status != 0)
        return E_FILE_NOT_FOUND;

    FrameImage *f = calloc(1, sizeof(FrameImage));
    f->com.vtbl = frameVtbl;
    f->com.refs = 1;
    f->com.iid = &IID_IFrameImage;
    f->bitmap = bitmap;
    *frame = f;
    return S_OK;
}

/* IVideoCapture's slots in declaration order, after IUnknown's and IDispatch's. */
static void *captureVtbl[] = {
    QueryInterface, AddRef, ReleaseCapture, NotImpl, NotImpl, NotImpl, NotImpl,
    StartCapture, StopCapture, GetConfigXml, SetConfigXml,
    NotImpl,            /* UpdateOverlays */
    GetCurrentFrame,
    NotImpl,            /* ShareImageBuffer */
    NotImpl, NotImpl,   /* SetFilePosition, GetFilePosition */
    NotImpl, NotImpl    /* SetFileCurrentTimestamp, GetFileCurrentTimestamp */
};

HRESULT CoCreateInstance(const GUID *clsid, void *outer, int ctx, const GUID *iid, void **out)
{
    HRESULT hr;
    (void)outer;
    (void)ctx;

    *out = NULL;
    if (!same(clsid, &CLSID_VideoCapture))
        return REGDB_E_CLASSNOTREG;

    VideoCapture *v = calloc(1, sizeof(VideoCapture));
    v->com.vtbl = captureVtbl;
    v->com.refs = 1;
    v->com.iid = &IID_IVideoCapture;
    hr = QueryInterface(&v->com, iid, out);
    ReleaseCapture(v);
    return hr;
}
