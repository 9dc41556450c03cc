/* Stand-in for Windows' Gdi32.dll under Mono: the two calls the forms make, CreateRoundRectRgn
   and DeleteObject, built on libgdiplus. CreateRoundRectRgn returns a GDI+ region, which Mono's
   Region.FromHrgn copies; DeleteObject frees it. Built by src/GalsaNo.csproj into
   libGdi32.dll.so beside the exe. */
typedef struct { int X, Y, Width, Height; } GpRect;
extern int GdipCreatePath(int fillMode, void **path);
extern int GdipAddPathArcI(void *path, int x, int y, int w, int h, float start, float sweep);
extern int GdipClosePathFigure(void *path);
extern int GdipCreateRegionPath(void *path, void **region);
extern int GdipCreateRegionRectI(const GpRect *rect, void **region);
extern int GdipDeletePath(void *path);
extern int GdipDeleteRegion(void *region);

void *CreateRoundRectRgn(int l, int t, int r, int b, int w, int h)
{
    void *path = 0, *region = 0;
    if (w <= 0 || h <= 0 || w > r - l || h > b - t)
    {
        GpRect rc = { l, t, r - l, b - t };
        GdipCreateRegionRectI(&rc, &region);
        return region;
    }
    GdipCreatePath(0, &path);
    GdipAddPathArcI(path, l, t, w, h, 180, 90);
    GdipAddPathArcI(path, r - w, t, w, h, 270, 90);
    GdipAddPathArcI(path, r - w, b - h, w, h, 0, 90);
    GdipAddPathArcI(path, l, b - h, w, h, 90, 90);
    GdipClosePathFigure(path);
    GdipCreateRegionPath(path, &region);
    GdipDeletePath(path);
    return region;
}

int DeleteObject(void *region)
{
    return GdipDeleteRegion(region) == 0;
}
