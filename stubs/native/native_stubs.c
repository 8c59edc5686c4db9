/*
 * Stand-ins for the Windows-only native libraries that DriverSetup calls: the printer maker's
 * SD_Common_X64.dll (talks to the printer on USB or LPT) and InstallDll_X64.dll (installs into the
 * Windows print spooler), and Windows' user32.dll, Msi.dll and Newdev.dll. The build compiles this
 * one file into libSD_Common_X64.so, libInstallDll_X64.so, libuser32.so, libMsi.so and
 * libNewdev.so, where Mono finds them for the DllImport names.
 *
 * The printer is given through the environment:
 *   PRINTER_USB, PRINTER_LPT  "model;maker;command" of a printer on that port (unset: none there)
 *   PRINTER_PORTS             the ports the system lists, each '@'-terminated ("USB001@LPT1:@")
 *   PRINTER_LINKED            ';'-separated vid/pid strings of the extra devices that are linked
 *   PRINTER_INSTALL_ERROR     a number that StartInstalled returns instead of installing
 *   MSI_PRODUCTS              ';'-separated product codes that Msi reports as installed
 * The spooler keeps its state as one line an action in PRINTER_SPOOLER (default: spooler.txt in
 * the current directory).
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef uint16_t wchar16;

typedef struct {
    const char *DependentFiles;
    const char *MustCopy;
    const char *CoverFile;
} ConfigFile;

typedef struct {
    uint32_t cbSize, fMask;
    int32_t nMin, nMax;
    uint32_t nPage;
    int32_t nPos, nTrackPos;
} SCROLLINFO;

static const char *str(const char *s) { return s ? s : ""; }

static const char *spooler_path(void)
{
    const char *p = getenv("PRINTER_SPOOLER");
    return (p && *p) ? p : "spooler.txt";
}

static int spool(const char *fmt, ...)
{
    FILE *f = fopen(spooler_path(), "a");
    va_list ap;
    if (!f)
        return 0;
    va_start(ap, fmt);
    vfprintf(f, fmt, ap);
    va_end(ap);
    fputc('\n', f);
    fclose(f);
    return 1;
}

/* Copies UTF-8 text into a UTF-16 buffer (characters of the basic plane). */
static void to_utf16(const char *s, wchar16 *out)
{
    const unsigned char *p = (const unsigned char *)s;
    while (*p) {
        if (*p < 0x80) {
            *out++ = *p++;
        } else if ((*p & 0xE0) == 0xC0 && p[1]) {
            *out++ = (wchar16)(((p[0] & 0x1F) << 6) | (p[1] & 0x3F));
            p += 2;
        } else if (p[1] && p[2]) {
            *out++ = (wchar16)(((p[0] & 0x0F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F));
            p += 3;
        } else {
            break;
        }
    }
    *out = 0;
}

/* Copies UTF-16 text (basic plane) into a UTF-8 buffer of size n. */
static void to_utf8(const wchar16 *s, char *out, size_t n)
{
    size_t i = 0;
    for (; s && *s && i + 4 < n; s++) {
        if (*s < 0x80) {
            out[i++] = (char)*s;
        } else if (*s < 0x800) {
            out[i++] = (char)(0xC0 | (*s >> 6));
            out[i++] = (char)(0x80 | (*s & 0x3F));
        } else {
            out[i++] = (char)(0xE0 | (*s >> 12));
            out[i++] = (char)(0x80 | ((*s >> 6) & 0x3F));
            out[i++] = (char)(0x80 | (*s & 0x3F));
        }
    }
    out[i] = 0;
}

/* True when the ';'-separated list in the variable holds item. */
static int listed(const char *var, const char *item)
{
    const char *list = getenv(var);
    size_t n = strlen(str(item));
    while (list && *list && n) {
        const char *end = strchr(list, ';');
        size_t len = end ? (size_t)(end - list) : strlen(list);
        if (len == n && strncmp(list, item, n) == 0)
            return 1;
        list = end ? end + 1 : NULL;
    }
    return 0;
}

/* ---- SD_Common: the printer ---- */

intptr_t OpenPortEx(int PortStyle, int *PortNum, int Baudrate)
{
    const char *printer = getenv(PortStyle == 0 ? "PRINTER_USB" : "PRINTER_LPT");
    (void)PortNum;
    (void)Baudrate;
    return (printer && *printer) ? PortStyle + 1 : -1;
}

void ClosePort(intptr_t hPort) { (void)hPort; }

/* Fills model, maker and command set from "model;maker;command". */
static int print_id(const char *var, wchar16 *Model, wchar16 *Production, wchar16 *Simulation)
{
    char buf[256], *field[3] = { "", "", "" }, *p;
    int i;
    snprintf(buf, sizeof buf, "%s", str(getenv(var)));
    for (i = 0, p = buf; i < 3 && p; i++) {
        field[i] = p;
        p = strchr(p, ';');
        if (p)
            *p++ = 0;
    }
    to_utf16(field[0], Model);
    to_utf16(field[1], Production);
    to_utf16(field[2], Simulation);
    return field[0][0] != 0;
}

int GetPrintID_USB(intptr_t hPort, wchar16 *Model, wchar16 *Production, wchar16 *Simulation)
{
    (void)hPort;
    return print_id("PRINTER_USB", Model, Production, Simulation);
}

int GetPrintID_LPT(intptr_t hPort, wchar16 *Model, wchar16 *Production, wchar16 *Simulation)
{
    (void)hPort;
    return print_id("PRINTER_LPT", Model, Production, Simulation);
}

int EnumerateAllPort(wchar16 *lpPort)
{
    const char *ports = getenv("PRINTER_PORTS");
    if (!ports)
        return 0;
    to_utf16(ports, lpPort);
    return 1;
}

/* ---- InstallDll: the print spooler ---- */

int StartInstalled(void *DlghWnd, const char *Seriver, const char *Model, const char *InstallName,
                   const char *Port, const char *GPD, const char *PointMark, int OsX64, ConfigFile File,
                   const char *infName, const char *MFG, int bNewModel, int bOnlineSetup)
{
    const char *error = getenv("PRINTER_INSTALL_ERROR");
    (void)DlghWnd;
    if (error && *error)
        return atoi(error);
    spool("printer\t%s\tmodel=%s\tport=%s\tgpd=%s\tseries=%s\tfolder=%s\tinf=%s\tmfg=%s\tx64=%d\tnew=%d\tonline=%d"
          "\tdepend=%s\tmustcopy=%s\tcover=%s",
          str(InstallName), str(Model), str(Port), str(GPD), str(Seriver), str(PointMark), str(infName),
          str(MFG), OsX64, bNewModel, bOnlineSetup, str(File.DependentFiles), str(File.MustCopy),
          str(File.CoverFile));
    return 0;
}

int IsHavePrint(const char *InstallName)
{
    char line[4096], key[1024];
    int found = 0;
    FILE *f = fopen(spooler_path(), "r");
    if (!f)
        return 0;
    snprintf(key, sizeof key, "printer\t%s\t", str(InstallName));
    while (!found && fgets(line, sizeof line, f))
        found = strncmp(line, key, strlen(key)) == 0;
    fclose(f);
    return found;
}

int CopyToolAndDoc(const char *FileName, const char *BootFolder)
{
    return spool("copy\t%s\t%s", str(FileName), str(BootFolder));
}

int InstallWDMDriver(const char *InfPath) { return spool("driver\t%s", str(InfPath)); }

int CloseSampleService(const char *Service) { return spool("stop\t%s", str(Service)); }

int StartSampleService(const char *Service) { return spool("start\t%s", str(Service)); }

int DriverIsLink(const char *VidPid) { return listed("PRINTER_LINKED", VidPid); }

/* ---- user32 ---- */

void *GetForegroundWindow(void) { return NULL; }

static struct { void *hwnd; int bar; SCROLLINFO info; } scrolls[64];

static SCROLLINFO *scroll_of(void *hwnd, int bar, int add)
{
    int i;
    for (i = 0; i < 64 && scrolls[i].hwnd; i++)
        if (scrolls[i].hwnd == hwnd && scrolls[i].bar == bar)
            return &scrolls[i].info;
    if (!add || i == 64)
        return NULL;
    scrolls[i].hwnd = hwnd;
    scrolls[i].bar = bar;
    return &scrolls[i].info;
}

int GetScrollInfo(void *hwnd, int nBar, SCROLLINFO *lpsi)
{
    SCROLLINFO *kept = scroll_of(hwnd, nBar, 0);
    if (!kept)
        return 0;
    *lpsi = *kept;
    return 1;
}

int SetScrollInfo(void *hwnd, int nBar, SCROLLINFO *lpsi, int bRedraw)
{
    SCROLLINFO *kept = scroll_of(hwnd, nBar, 1);
    (void)bRedraw;
    if (!kept)
        return 0;
    *kept = *lpsi;
    return lpsi->nPos;
}

int PostMessage(void *hWnd, unsigned Msg, int wParam, int lParam)
{
    (void)hWnd; (void)Msg; (void)wParam; (void)lParam;
    return 1;
}

/* ---- Msi ---- */

int MsiQueryProductStateW(const wchar16 *szProduct)
{
    char product[256];
    to_utf8(szProduct, product, sizeof product);
    return listed("MSI_PRODUCTS", product) ? 5 : -1;
}

/* ---- Newdev ---- */

static int install_inf(const wchar16 *FullInfPath)
{
    char path[1024], *p;
    to_utf8(FullInfPath, path, sizeof path);
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    return access(path, R_OK) == 0 && spool("driver\t%s", path);
}

int DiInstallDriverW(void *hwndParent, const wchar16 *FullInfPath, unsigned Flags, void *NeedReboot)
{
    (void)hwndParent; (void)Flags; (void)NeedReboot;
    return install_inf(FullInfPath);
}

int UpdateDriverForPlugAndPlayDevicesW(void *hwndParent, const wchar16 *HardwareId,
                                       const wchar16 *FullInfPath, unsigned InstallFlags, void *RebootRequired)
{
    (void)hwndParent; (void)HardwareId; (void)InstallFlags; (void)RebootRequired;
    return install_inf(FullInfPath);
}
