/*
 * STAND-IN for the native PDF engine TortaNixCP, which cannot be had.
 * This file holds only the engine's native records (annotation, date, file information, outline,
 * string list, exception, watermark settings): each AhXxx_new and AhXxx_delete, and the accessors
 * that LanteTro imports. Strings cross as UTF-16. The PDF work itself is done by the C# half of
 * the stand-in (TortaNixCP.AhToolkit in this folder), which reads these records through C# structs
 * that mirror the layouts below field for field.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef unsigned short wch;
#define API __attribute__((visibility("default")))

static size_t wlen(const wch *s) { size_t n = 0; if (s) while (s[n]) n++; return n; }

static void setw(wch **slot, const wch *s)
{
    free(*slot);
    *slot = NULL;
    if (!s) return;
    size_t n = wlen(s);
    *slot = malloc((n + 1) * sizeof(wch));
    memcpy(*slot, s, (n + 1) * sizeof(wch));
}

static void setLatin1(wch **slot, const unsigned char *b, int n)
{
    free(*slot);
    *slot = malloc((n + 1) * sizeof(wch));
    for (int i = 0; i < n; i++) (*slot)[i] = b[i];
    (*slot)[n] = 0;
}

/* ---- AhDateInfo ---- */
typedef struct { int year, month, day, hour, min, sec, offset; wch str[32]; } AhDateInfo;

API AhDateInfo *AhDateInfo_new(void) { return calloc(1, sizeof(AhDateInfo)); }
API void AhDateInfo_delete(AhDateInfo *d) { free(d); }
API void AhDateInfo_setYear(AhDateInfo *d, int v) { d->year = v; }
API int AhDateInfo_getYear(AhDateInfo *d) { return d->year; }
API void AhDateInfo_setMonth(AhDateInfo *d, int v) { d->month = v; }
API int AhDateInfo_getMonth(AhDateInfo *d) { return d->month; }
API void AhDateInfo_setDay(AhDateInfo *d, int v) { d->day = v; }
API int AhDateInfo_getDay(AhDateInfo *d) { return d->day; }
API void AhDateInfo_setHour(AhDateInfo *d, int v) { d->hour = v; }
API int AhDateInfo_getHour(AhDateInfo *d) { return d->hour; }
API void AhDateInfo_setMin(AhDateInfo *d, int v) { d->min = v; }
API int AhDateInfo_getMin(AhDateInfo *d) { return d->min; }
API void AhDateInfo_setSec(AhDateInfo *d, int v) { d->sec = v; }
API int AhDateInfo_getSec(AhDateInfo *d) { return d->sec; }
API void AhDateInfo_setOffset(AhDateInfo *d, int v) { d->offset = v; }
API int AhDateInfo_getOffset(AhDateInfo *d) { return d->offset; }

/* The date in PDF form, D:YYYYMMDDHHmmSS+HH'mm' (Offset is in minutes from UTC). */
API const wch *AhDateInfo_getDateString(AhDateInfo *d)
{
    char buf[32];
    int off = d->offset < 0 ? -d->offset : d->offset;
    snprintf(buf, sizeof buf, "D:%04d%02d%02d%02d%02d%02d%c%02d'%02d'", d->year, d->month, d->day,
             d->hour, d->min, d->sec, d->offset < 0 ? '-' : '+', off / 60 % 100, off % 60);
    for (int i = 0; i < 32; i++) d->str[i] = (unsigned char)buf[i];
    return d->str;
}

/* ---- AhFileInfo ---- */
typedef struct {
    wch *strings[7];                /* by STRING_TYPE 1..6 */
    wch *uri, *header, *userPassword, *ownerPassword;
    AhDateInfo dates[2];            /* by DATE_TYPE 1..2 */
    int pdfVersion, maxPageNumber, haveUserPassword, haveOwnerPassword, openOwnerPassword, webOptimize;
    int copyPermission, accessPermission, docPrint, docEdit, encryptType, viewPreference;
    int pageLayout, pageMode, openFirstPage, openActionFirstPage, nonFullScreen, uriActionsType;
    int docInfo, encryption, canOutlines;
} AhFileInfo;

static const wch IMODE_MARKER[] = u"%TortaNixCP-IMODE-REDISTRIBUTION-PROHIBITED\n";

API AhFileInfo *AhFileInfo_new(void) { return calloc(1, sizeof(AhFileInfo)); }
API void AhFileInfo_delete(AhFileInfo *p)
{
    if (!p) return;
    for (int i = 0; i < 7; i++) free(p->strings[i]);
    free(p->uri); free(p->header); free(p->userPassword); free(p->ownerPassword);
    free(p);
}
#define FI_INT(get, set, f) \
    API int AhFileInfo_##get(AhFileInfo *p) { return p->f; } \
    API void AhFileInfo_##set(AhFileInfo *p, int v) { p->f = v; }
#define FI_BOOL(get, set, f) \
    API int AhFileInfo_##get(AhFileInfo *p) { return p->f; } \
    API void AhFileInfo_##set(AhFileInfo *p, unsigned char v) { p->f = v != 0; }
FI_INT(getPdfVersion, setPdfVersion, pdfVersion)
FI_INT(getDocPrint, setDocPrint, docPrint)
FI_INT(getDocEdit, setDocEdit, docEdit)
FI_INT(getViewPreference, setViewPreference, viewPreference)
FI_INT(getPageLayout, setPageLayout, pageLayout)
FI_INT(getPageMode, setPageMode, pageMode)
FI_INT(getOpenFirstPage, setOpenFirstPage, openFirstPage)
FI_INT(getNonFullScreen, setNonFullScreen, nonFullScreen)
FI_INT(getURIActionsType, setURIActionsType, uriActionsType)
FI_BOOL(getCopyPermission, setCopyPermission, copyPermission)
FI_BOOL(getAccessPermission, setAccessPermission, accessPermission)
FI_BOOL(getDocInfo, setDocInfo, docInfo)
FI_BOOL(getEncryption, setEncryption, encryption)
FI_BOOL(getWebOptimize, setWebOptimize, webOptimize)
FI_BOOL(getCanOutlines, setCanOutlines, canOutlines)
FI_BOOL(getHaveUserPassword, setHaveUserPassword, haveUserPassword)
FI_BOOL(getHaveOwnerPassword, setHaveOwnerPassword, haveOwnerPassword)
API int AhFileInfo_getMaxPageNumber(AhFileInfo *p) { return p->maxPageNumber; }
API void AhFileInfo_setOpenActionFirstPage(AhFileInfo *p, int v) { p->openActionFirstPage = v; }
API int AhFileInfo_getHaveOpenOwnerPassword(AhFileInfo *p) { return p->openOwnerPassword; }
API int AhFileInfo_getEncryptType(AhFileInfo *p) { return p->encryptType; }
API const wch *AhFileInfo_getStringData(AhFileInfo *p, int type) { return type >= 1 && type <= 6 ? p->strings[type] : NULL; }
API void AhFileInfo_setStringData(AhFileInfo *p, int type, const wch *s) { if (type >= 1 && type <= 6) setw(&p->strings[type], s); }
API void AhFileInfo_getDateData(AhFileInfo *p, int type, AhDateInfo *d) { if (type == 1 || type == 2) *d = p->dates[type - 1]; }
API void AhFileInfo_setDateData(AhFileInfo *p, int type, AhDateInfo *d) { if (type == 1 || type == 2) p->dates[type - 1] = *d; }
API const wch *AhFileInfo_getURIActionsURI(AhFileInfo *p) { return p->uri; }
API void AhFileInfo_setURIActionsURI(AhFileInfo *p, const wch *s) { setw(&p->uri, s); }
API const wch *AhFileInfo_getPDFHeaderString(AhFileInfo *p) { return p->header; }
API void AhFileInfo_setPDFHeaderString(AhFileInfo *p, const wch *s) { setw(&p->header, s); }
API void AhFileInfo_setIModeRedistributionProhibitedString(AhFileInfo *p) { setw(&p->header, IMODE_MARKER); }
API void AhFileInfo_setUserPassword(AhFileInfo *p, const wch *s) { setw(&p->userPassword, s); }
API void AhFileInfo_setOwnerPassword(AhFileInfo *p, const wch *s) { setw(&p->ownerPassword, s); }
/* Binary passwords map byte for byte onto Latin-1 characters. */
API void AhFileInfo_setBinaryUserPassword(AhFileInfo *p, const unsigned char *b, int n) { setLatin1(&p->userPassword, b, n); }
API void AhFileInfo_setBinaryOwnerPassword(AhFileInfo *p, const unsigned char *b, int n) { setLatin1(&p->ownerPassword, b, n); }

/* ---- AhAnnotInfo ---- */
typedef struct {
    wch *contents, *markUpText, *markUpSubj, *textIcon, *stampIcon, *attachIcon;
    wch *winAppPath, *winAppDir, *winAppParam, *webURI;
    wch *attachName[4], *linkedName[4], *launchName[4];   /* by FILE_SYSTEM_CODE_TYPE */
    unsigned char *fileData;
    AhDateInfo commDate, markUpDate;
    int annotType; float rect[4]; float color[3]; int flag, borderStyle; float borderWidth;
    int patternCnt; float pattern[256]; float markUpCA; float popUp[4]; int popUpOpen;
    int linkType, highlight, linkPage, viewStyle; float viewParam[4]; int viewNull[4];
    int newWindow, winAppType, fileDataLen, handle;
} AhAnnotInfo;

API AhAnnotInfo *AhAnnotInfo_new(void) { return calloc(1, sizeof(AhAnnotInfo)); }
API void AhAnnotInfo_delete(AhAnnotInfo *p)
{
    if (!p) return;
    wch **strings[] = { &p->contents, &p->markUpText, &p->markUpSubj, &p->textIcon, &p->stampIcon, &p->attachIcon,
                        &p->winAppPath, &p->winAppDir, &p->winAppParam, &p->webURI };
    for (int i = 0; i < 10; i++) free(*strings[i]);
    for (int i = 0; i < 4; i++) { free(p->attachName[i]); free(p->linkedName[i]); free(p->launchName[i]); }
    free(p->fileData);
    free(p);
}
#define AN_INT(name, f) \
    API int AhAnnotInfo_get##name(AhAnnotInfo *p) { return p->f; } \
    API void AhAnnotInfo_set##name(AhAnnotInfo *p, int v) { p->f = v; }
#define AN_FLOAT(name, f) \
    API float AhAnnotInfo_get##name(AhAnnotInfo *p) { return p->f; } \
    API void AhAnnotInfo_set##name(AhAnnotInfo *p, float v) { p->f = v; }
#define AN_STR(name, f) \
    API const wch *AhAnnotInfo_get##name(AhAnnotInfo *p) { return p->f; } \
    API void AhAnnotInfo_set##name(AhAnnotInfo *p, const wch *s) { setw(&p->f, s); }
#define AN_NAME(name, f) \
    API const wch *AhAnnotInfo_get##name(AhAnnotInfo *p, int code) { return code >= 0 && code < 4 ? p->f[code] : NULL; } \
    API void AhAnnotInfo_set##name(AhAnnotInfo *p, const wch *s, int code) { if (code >= 0 && code < 4) setw(&p->f[code], s); }
#define AN_DATE(name, f) \
    API void AhAnnotInfo_get##name(AhAnnotInfo *p, AhDateInfo *d) { *d = p->f; } \
    API void AhAnnotInfo_set##name(AhAnnotInfo *p, AhDateInfo *d) { p->f = *d; }
AN_INT(AnnotType, annotType)
AN_INT(CommFlag, flag)
AN_INT(CommBorderStyle, borderStyle)
AN_INT(LinkType, linkType)
AN_INT(LinkHighlight, highlight)
AN_INT(LinkPage, linkPage)
AN_INT(LinkViewStyle, viewStyle)
AN_INT(LinkedNewWindowType, newWindow)
AN_FLOAT(CommBorderWidth, borderWidth)
AN_FLOAT(MarkUpCA, markUpCA)
AN_STR(CommContents, contents)
AN_STR(MarkUpText, markUpText)
AN_STR(MarkUpSubj, markUpSubj)
AN_STR(TextIconName, textIcon)
AN_STR(StampIconName, stampIcon)
AN_STR(AttachedFileIconName, attachIcon)
AN_STR(WebPageURI, webURI)
AN_NAME(AttachedFileName, attachName)
AN_NAME(LinkedFileName, linkedName)
AN_NAME(FileNameToLaunch, launchName)
AN_DATE(CommDate, commDate)
AN_DATE(MarkUpDate, markUpDate)
API void AhAnnotInfo_setCommRect(AhAnnotInfo *p, float a, float b, float c, float d) { p->rect[0] = a; p->rect[1] = b; p->rect[2] = c; p->rect[3] = d; }
API float AhAnnotInfo_getCommRect(AhAnnotInfo *p, int i) { return p->rect[i]; }
API void AhAnnotInfo_setCommColor(AhAnnotInfo *p, float r, float g, float b) { p->color[0] = r; p->color[1] = g; p->color[2] = b; }
API float AhAnnotInfo_getCommColor(AhAnnotInfo *p, int i) { return p->color[i]; }
API void AhAnnotInfo_setPopUpRect(AhAnnotInfo *p, float a, float b, float c, float d) { p->popUp[0] = a; p->popUp[1] = b; p->popUp[2] = c; p->popUp[3] = d; }
API float AhAnnotInfo_getPopUpRect(AhAnnotInfo *p, int i) { return p->popUp[i]; }
API int AhAnnotInfo_getPopUpOpen(AhAnnotInfo *p) { return p->popUpOpen; }
API void AhAnnotInfo_setPopUpOpen(AhAnnotInfo *p, unsigned char v) { p->popUpOpen = v != 0; }
API void AhAnnotInfo_setLinkViewParam(AhAnnotInfo *p, float a, float b, float c, float d) { p->viewParam[0] = a; p->viewParam[1] = b; p->viewParam[2] = c; p->viewParam[3] = d; }
API float AhAnnotInfo_getLinkViewParam(AhAnnotInfo *p, int i) { return p->viewParam[i]; }
API void AhAnnotInfo_setLinkViewParamNullState(AhAnnotInfo *p, unsigned char a, unsigned char b, unsigned char c, unsigned char d) { p->viewNull[0] = a != 0; p->viewNull[1] = b != 0; p->viewNull[2] = c != 0; p->viewNull[3] = d != 0; }
API int AhAnnotInfo_getLinkViewParamNullState(AhAnnotInfo *p, int i) { return p->viewNull[i]; }
API int AhAnnotInfo_getCommBorderPatternCounter(AhAnnotInfo *p) { return p->patternCnt; }
API void AhAnnotInfo_getCommBorderPattern(AhAnnotInfo *p, float *out, int cnt) { for (int i = 0; i < cnt && i < 256; i++) out[i] = p->pattern[i]; }
API void AhAnnotInfo_setCommBorderPattern(AhAnnotInfo *p, const float *in, int cnt)
{
    p->patternCnt = cnt < 0 ? 0 : cnt > 256 ? 256 : cnt;
    for (int i = 0; i < p->patternCnt; i++) p->pattern[i] = in[i];
}
API int AhAnnotInfo_getWinAppLaunchInfo(AhAnnotInfo *p, const wch **path, const wch **dir, const wch **param)
{
    *path = p->winAppPath; *dir = p->winAppDir; *param = p->winAppParam;
    return p->winAppType;
}
API void AhAnnotInfo_setWinAppLaunchInfo(AhAnnotInfo *p, const wch *path, const wch *dir, int type, const wch *param)
{
    setw(&p->winAppPath, path); setw(&p->winAppDir, dir); setw(&p->winAppParam, param);
    p->winAppType = type;
}
/* Loads a file into the record as the attachment's contents; 0 on success, else CANNOT_OPEN_PDF. */
API int AhAnnotInfo_readAttachedFile(AhAnnotInfo *p, const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return 1005;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    free(p->fileData);
    p->fileData = malloc(n > 0 ? n : 1);
    p->fileDataLen = (int)fread(p->fileData, 1, n, f);
    fclose(f);
    return 0;
}
/* Writes the attachment's contents out; 0 on success, else CANNOT_WRITE_PDF. */
API int AhAnnotInfo_writeAttachedFile(AhAnnotInfo *p, const char *path)
{
    FILE *f = fopen(path, "wb");
    if (!f) return 1003;
    size_t w = p->fileDataLen > 0 ? fwrite(p->fileData, 1, p->fileDataLen, f) : 0;
    return fclose(f) == 0 && w == (size_t)(p->fileDataLen > 0 ? p->fileDataLen : 0) ? 0 : 1003;
}

/* ---- AhOutlineInfo ---- */
typedef struct {
    wch *title;
    int viewStyle; float viewParam[4]; int viewNull[4]; int currentPage; float color[3];
    int fontType, parentIndex, currentIndex, hasChildren, expand;
} AhOutlineInfo;

API AhOutlineInfo *AhOutlineInfo_new(void) { return calloc(1, sizeof(AhOutlineInfo)); }
API void AhOutlineInfo_delete(AhOutlineInfo *p) { if (p) free(p->title); free(p); }
API int AhOutlineInfo_getViewStyle(AhOutlineInfo *p) { return p->viewStyle; }
API void AhOutlineInfo_setViewStyle(AhOutlineInfo *p, int v) { p->viewStyle = v; }
API void AhOutlineInfo_setViewParam(AhOutlineInfo *p, float a, float b, float c, float d) { p->viewParam[0] = a; p->viewParam[1] = b; p->viewParam[2] = c; p->viewParam[3] = d; }
API float AhOutlineInfo_getViewParam(AhOutlineInfo *p, int i) { return p->viewParam[i]; }
API void AhOutlineInfo_setViewParamNullState(AhOutlineInfo *p, unsigned char a, unsigned char b, unsigned char c, unsigned char d) { p->viewNull[0] = a != 0; p->viewNull[1] = b != 0; p->viewNull[2] = c != 0; p->viewNull[3] = d != 0; }
API int AhOutlineInfo_getViewParamNullState(AhOutlineInfo *p, int i) { return p->viewNull[i]; }
API int AhOutlineInfo_getCurrentPage(AhOutlineInfo *p) { return p->currentPage; }
API void AhOutlineInfo_setCurrentPage(AhOutlineInfo *p, int v) { p->currentPage = v; }
API const wch *AhOutlineInfo_getTitle(AhOutlineInfo *p) { return p->title; }
API void AhOutlineInfo_setTitle(AhOutlineInfo *p, const wch *s) { setw(&p->title, s); }
API void AhOutlineInfo_setColor(AhOutlineInfo *p, float r, float g, float b) { p->color[0] = r; p->color[1] = g; p->color[2] = b; }
API float AhOutlineInfo_getColor(AhOutlineInfo *p, int i) { return p->color[i]; }
API int AhOutlineInfo_getFontType(AhOutlineInfo *p) { return p->fontType; }
API void AhOutlineInfo_setFontType(AhOutlineInfo *p, int v) { p->fontType = v; }
API int AhOutlineInfo_getParentIndex(AhOutlineInfo *p) { return p->parentIndex; }
API void AhOutlineInfo_setParentIndex(AhOutlineInfo *p, int v) { p->parentIndex = v; }
API int AhOutlineInfo_getCurrentIndex(AhOutlineInfo *p) { return p->currentIndex; }
API int AhOutlineInfo_getHasChildren(AhOutlineInfo *p) { return p->hasChildren; }
API int AhOutlineInfo_getOutlineExpand(AhOutlineInfo *p) { return p->expand; }
API void AhOutlineInfo_setOutlineExpand(AhOutlineInfo *p, unsigned char v) { p->expand = v != 0; }

/* ---- AhStringObject ---- */
typedef struct { wch **items; int count, cap; } AhStringObject;

API AhStringObject *AhStringObject_new(void) { return calloc(1, sizeof(AhStringObject)); }
API int AhStringObject_size(AhStringObject *p) { return p->count; }
API void AhStringObject_clear(AhStringObject *p)
{
    for (int i = 0; i < p->count; i++) free(p->items[i]);
    p->count = 0;
}
API void AhStringObject_delete(AhStringObject *p)
{
    if (!p) return;
    AhStringObject_clear(p);
    free(p->items);
    free(p);
}
API void AhStringObject_push(AhStringObject *p, const wch *s)
{
    if (p->count == p->cap) {
        p->cap = p->cap ? p->cap * 2 : 4;
        p->items = realloc(p->items, p->cap * sizeof(wch *));
    }
    p->items[p->count] = NULL;
    setw(&p->items[p->count++], s);
}

/* ---- AhWaterMarkInfo ---- */
typedef struct {
    wch *outputPageNo;
    int blockType, orderType, outputPageType, notInFirst, notInLast;
    float margin[4]; int tiling; float tileWidth, tileHeight; int scale; float transparence;
    int view, print;
} AhWaterMarkInfo;

API AhWaterMarkInfo *AhWaterMarkInfo_new(void)
{
    AhWaterMarkInfo *p = calloc(1, sizeof(AhWaterMarkInfo));
    if (p) { p->scale = 100; p->view = 1; p->print = 1; }
    return p;
}
API void AhWaterMarkInfo_delete(AhWaterMarkInfo *p) { if (p) free(p->outputPageNo); free(p); }
API void AhWaterMarkInfo_setBlockType(AhWaterMarkInfo *p, int v) { p->blockType = v; }
API void AhWaterMarkInfo_setOrderType(AhWaterMarkInfo *p, int v) { p->orderType = v; }
API void AhWaterMarkInfo_setOutputPageType(AhWaterMarkInfo *p, int v) { p->outputPageType = v; }
API void AhWaterMarkInfo_setNotInFirstPage(AhWaterMarkInfo *p, unsigned char v) { p->notInFirst = v != 0; }
API void AhWaterMarkInfo_setNotInLastPage(AhWaterMarkInfo *p, unsigned char v) { p->notInLast = v != 0; }
API void AhWaterMarkInfo_setMargin(AhWaterMarkInfo *p, float l, float b, float r, float t) { p->margin[0] = l; p->margin[1] = b; p->margin[2] = r; p->margin[3] = t; }
API void AhWaterMarkInfo_setTiling(AhWaterMarkInfo *p, unsigned char v) { p->tiling = v != 0; }
API void AhWaterMarkInfo_setTilingPatternSize(AhWaterMarkInfo *p, float w, float h) { p->tileWidth = w; p->tileHeight = h; }
API void AhWaterMarkInfo_setScale(AhWaterMarkInfo *p, int v) { p->scale = v; }
API void AhWaterMarkInfo_setTransparence(AhWaterMarkInfo *p, float v) { p->transparence = v; }
API void AhWaterMarkInfo_setViewWaterMark(AhWaterMarkInfo *p, unsigned char v) { p->view = v != 0; }
API void AhWaterMarkInfo_setPrintWaterMark(AhWaterMarkInfo *p, unsigned char v) { p->print = v != 0; }
API void AhWaterMarkInfo_setOutputPageNo(AhWaterMarkInfo *p, const wch *s) { setw(&p->outputPageNo, s); }

/* ---- AhToolException ---- */
typedef struct { int code; wch *message; } AhToolException;

static const char *errorName(int code)
{
    switch (code) {
    case 0: return "no error";
    case 131: return "merge: no input file";
    case 132: return "merge: invalid input page parameter";
    case 160: return "inputOutline has not been called";
    case 180: return "the evaluation copy does not allow a PDF of over 3 pages";
    case 1000: return "this file is not PDF or may be corrupted";
    case 1002: return "cannot read PDF";
    case 1003: return "cannot write PDF";
    case 1005: return "cannot open PDF";
    case 1006: return "invalid parameter value";
    case 5002: return "invalid password";
    case 5006: return "invalid page number";
    default: return "PDF processing error";
    }
}

API AhToolException *AhToolException_new(int code)
{
    char buf[96];
    AhToolException *p = calloc(1, sizeof(AhToolException));
    if (!p) return NULL;
    p->code = code;
    int n = snprintf(buf, sizeof buf, "TortaNixCP error %d: %s", code, errorName(code));
    p->message = malloc((n + 1) * sizeof(wch));
    for (int i = 0; i <= n; i++) p->message[i] = (unsigned char)buf[i];
    return p;
}
API int AhToolException_getErrorCode(AhToolException *p) { return p->code; }
API void AhToolException_delete(AhToolException *p) { if (p) free(p->message); free(p); }
API const wch *AhToolException_getErrorMessage(AhToolException *p) { return p->message; }
