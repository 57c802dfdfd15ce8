/*
 * Stand-in for the Windows host, for building and running the program under Mono on Linux.
 * It is not part of the program: Windows provides these functions. No DirectShow, Media
 * Foundation or GPU is on these machines, so each export answers as Windows does on a
 * machine that lacks the feature:
 * - a call that would hand out a COM object sets the out-pointer to null and returns a failure
 *   HRESULT (class not registered, not available, or E_NOTIMPL where Windows always has the
 *   feature); no export hands out an object;
 * - module and window lookups find nothing (null, with the Windows error code as last error);
 * - startup and shutdown calls succeed; an arithmetic helper computes its real answer;
 * - enumerations succeed and find nothing.
 * The build compiles this file into libwinhost.so beside App.exe (App.csproj), and App.config
 * in this folder maps each Windows DLL name to it (<dllmap>). One function per export, grouped
 * by the DLL that exports it; a new declaration in src/ needs one function here under the name
 * it binds to (its EntryPoint, else its method name), and a new DLL two lines in App.config.
 */
#include <errno.h>
#include <stddef.h>
#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

typedef int32_t HRESULT;
typedef uint16_t WCHAR;
typedef struct { uint32_t Data1; uint16_t Data2; uint16_t Data3; uint8_t Data4[8]; } GUID;

#define S_OK                 ((HRESULT)0)
#define E_NOTIMPL            ((HRESULT)0x80004001)
#define REGDB_E_CLASSNOTREG  ((HRESULT)0x80040154)
#define CO_E_OBJNOTREG       ((HRESULT)0x800401FB)
#define D3DERR_NOTAVAILABLE  ((HRESULT)0x8876086A)
#define DXGI_ERROR_UNSUPPORTED ((HRESULT)0x887A0004)

/* Win32 error codes; Mono reads errno as the last error of a SetLastError declaration. */
#define ERROR_INVALID_HANDLE  6
#define ERROR_MOD_NOT_FOUND   126
#define ERROR_PROC_NOT_FOUND  127
#define ERROR_INVALID_WINDOW_HANDLE 1400

static void set_null(void **out)
{
	if (out != NULL)
		*out = NULL;
}

/* ---- kernel32.dll ---- */

EXPORT void *LoadLibraryW(const WCHAR *fileName)
{
	errno = ERROR_MOD_NOT_FOUND;
	return NULL;
}

EXPORT void *GetProcAddress(void *module, const char *procName)
{
	errno = ERROR_PROC_NOT_FOUND;
	return NULL;
}

/* No module handle is ever handed out, so none can be freed. */
EXPORT int32_t FreeLibrary(void *module)
{
	errno = ERROR_INVALID_HANDLE;
	return 0;
}

EXPORT void *GetModuleHandleW(const WCHAR *moduleName)
{
	errno = ERROR_MOD_NOT_FOUND;
	return NULL;
}

EXPORT uint32_t GetModuleFileNameW(void *module, WCHAR *fileName, uint32_t size)
{
	if (fileName != NULL && size > 0)
		fileName[0] = 0;
	errno = ERROR_MOD_NOT_FOUND;
	return 0;
}

/* No handle is ever handed out, so none can be closed. */
EXPORT int32_t CloseHandle(void *handle)
{
	errno = ERROR_INVALID_HANDLE;
	return 0;
}

/* No power management here: the request is refused (0, as Windows answers a failed call). */
EXPORT uint32_t SetThreadExecutionState(uint32_t flags)
{
	return 0;
}

/* ---- user32.dll ---- */

EXPORT void *GetDesktopWindow(void)
{
	return NULL;
}

/* No other program's windows are visible here: no window is found. */
EXPORT void *FindWindowW(const WCHAR *className, const WCHAR *windowName)
{
	return NULL;
}

/* No window handle from FindWindowW exists, so no message is delivered. */
EXPORT intptr_t SendMessageW(void *window, uint32_t message, uintptr_t wParam, void *lParam)
{
	return 0;
}

EXPORT int32_t PostMessageW(void *window, uint32_t message, uintptr_t wParam, intptr_t lParam)
{
	return 0;
}

/* ---- ole32.dll ---- */

EXPORT HRESULT CoCreateInstance(const GUID *classId, void *outer, uint32_t context, const GUID *interfaceId, void **result)
{
	set_null(result);
	return REGDB_E_CLASSNOTREG;
}

EXPORT HRESULT CoGetClassObject(const GUID *classId, uint32_t context, void *serverInfo, const GUID *interfaceId, void **factory)
{
	set_null(factory);
	return REGDB_E_CLASSNOTREG;
}

/* No class table here, so nothing is registered and the object is not kept. */
EXPORT HRESULT CoRegisterClassObject(const GUID *classId, void *unknown, uint32_t context, uint32_t flags, uint32_t *cookie)
{
	if (cookie != NULL)
		*cookie = 0;
	return E_NOTIMPL;
}

EXPORT HRESULT CoRevokeClassObject(uint32_t cookie)
{
	return CO_E_OBJNOTREG;
}

EXPORT HRESULT CreateStreamOnHGlobal(void *global, int32_t deleteOnRelease, void **stream)
{
	set_null(stream);
	return E_NOTIMPL;
}

EXPORT HRESULT StgCreateDocfile(const WCHAR *name, uint32_t mode, uint32_t reserved, void **storage)
{
	set_null(storage);
	return E_NOTIMPL;
}

EXPORT HRESULT GetRunningObjectTable(uint32_t reserved, void **table)
{
	set_null(table);
	return E_NOTIMPL;
}

EXPORT HRESULT CreateItemMoniker(const WCHAR *delimiter, const WCHAR *item, void **moniker)
{
	set_null(moniker);
	return E_NOTIMPL;
}

/* ---- oleaut32.dll ---- */

EXPORT HRESULT OleCreatePropertyFrame(void *owner, uint32_t x, uint32_t y, const WCHAR *caption, uint32_t objectCount, void **objects, uint32_t pageCount, const GUID *pageIds, uint32_t locale, uint32_t reserved, void *reserved2)
{
	return E_NOTIMPL;
}

/* ---- mfplat.dll ---- */

EXPORT HRESULT MFStartup(uint32_t version, uint32_t flags)
{
	return S_OK;
}

EXPORT HRESULT MFShutdown(void)
{
	return S_OK;
}

EXPORT HRESULT MFCreateMediaType(void **mediaType)
{
	set_null(mediaType);
	return E_NOTIMPL;
}

/* No transforms are installed: success, an empty (null) array and a count of 0. */
EXPORT HRESULT MFTEnumEx(GUID category, uint32_t flags, const void *inputType, const void *outputType, void **activates, uint32_t *count)
{
	set_null(activates);
	if (count != NULL)
		*count = 0;
	return S_OK;
}

static uint64_t gcd(uint64_t a, uint64_t b)
{
	while (b != 0)
	{
		uint64_t t = a % b;
		a = b;
		b = t;
	}
	return a;
}

/*
 * Frame rate from a frame duration in 100 ns units: the common durations of the SDK's table
 * give their exact rates (29.97 is 30000/1001), any other is 10000000/duration in lowest terms.
 */
EXPORT HRESULT MFAverageTimePerFrameToFrameRate(uint64_t averageTimePerFrame, uint32_t *numerator, uint32_t *denominator)
{
	static const struct { uint64_t duration; uint32_t numerator, denominator; } common[] = {
		{ 166833, 60000, 1001 }, { 333667, 30000, 1001 }, { 417188, 24000, 1001 },
		{ 166667, 60, 1 }, { 333333, 30, 1 }, { 200000, 50, 1 }, { 400000, 25, 1 }, { 416667, 24, 1 },
	};
	uint64_t num = 0, den = 1;
	size_t i;

	for (i = 0; i < sizeof(common) / sizeof(common[0]); i++)
	{
		if (common[i].duration == averageTimePerFrame)
		{
			*numerator = common[i].numerator;
			*denominator = common[i].denominator;
			return S_OK;
		}
	}
	if (averageTimePerFrame != 0)
	{
		uint64_t d = gcd(10000000u, averageTimePerFrame);
		num = 10000000u / d;
		den = averageTimePerFrame / d;
		while (den > UINT32_MAX)
		{
			/* Keep the ratio within 32 bits, as the SDK's UINT32 pair needs. */
			num = (num + 1) / 2;
			den = (den + 1) / 2;
		}
	}
	*numerator = (uint32_t)num;
	*denominator = (uint32_t)den;
	return S_OK;
}

/* ---- d3d9.dll ---- */

EXPORT HRESULT Direct3DCreate9Ex(uint32_t sdkVersion, void **direct3D)
{
	set_null(direct3D);
	return D3DERR_NOTAVAILABLE;
}

/* ---- d3d11.dll ---- */

EXPORT HRESULT D3D11CreateDevice(void *adapter, int32_t driverType, void *software, uint32_t flags, const int32_t *featureLevels, uint32_t featureLevelCount, uint32_t sdkVersion, void **device, int32_t *featureLevel, void **immediateContext)
{
	set_null(device);
	set_null(immediateContext);
	if (featureLevel != NULL)
		*featureLevel = 0;
	return DXGI_ERROR_UNSUPPORTED;
}

/* ---- dxgi.dll ---- */

EXPORT HRESULT CreateDXGIFactory1(const GUID *interfaceId, void **factory)
{
	set_null(factory);
	return DXGI_ERROR_UNSUPPORTED;
}

/* ---- dxva2.dll ---- */

EXPORT HRESULT DXVA2CreateDirect3DDeviceManager9(uint32_t *resetToken, void **deviceManager)
{
	if (resetToken != NULL)
		*resetToken = 0;
	set_null(deviceManager);
	return E_NOTIMPL;
}
