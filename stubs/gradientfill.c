/*
 * Stand-in for GDI's gradient fill (GdiGradientFill in gdi32.dll, GradientFill in Msimg32.dll)
 * on Linux under Mono, where libgdiplus has no such entry. BrareZo.dll.config maps both DLL
 * names here. Only the rectangle modes are filled: 0 left to right, 1 top to bottom.
 *
 * Under Mono, Graphics.GetHdc() hands out libgdiplus's GpGraphics itself as the hdc and marks
 * it busy. The fill releases it, draws with a linear gradient brush, then takes it again so
 * that the managed ReleaseHdc finds it busy as it left it.
 */
#include <stdint.h>

typedef struct { int32_t x, y; uint16_t Red, Green, Blue, Alpha; } TRIVERTEX;
typedef struct { uint32_t UpperLeft, LowerRight; } GRADIENT_RECT;
typedef struct { int32_t X, Y; } GpPoint;

/* libgdiplus */
int GdipGetDC(void *graphics, void **hdc);
int GdipReleaseDC(void *graphics, void *hdc);
int GdipCreateLineBrushI(const GpPoint *point1, const GpPoint *point2, uint32_t color1,
	uint32_t color2, int wrapMode, void **lineGradient);
int GdipFillRectangleI(void *graphics, void *brush, int x, int y, int width, int height);
int GdipDeleteBrush(void *brush);

#define WRAP_MODE_TILE_FLIP_XY 3

static uint32_t argb(const TRIVERTEX *v)
{
	return 0xFF000000u | (uint32_t)(v->Red >> 8) << 16 | (uint32_t)(v->Green >> 8) << 8 | (uint32_t)(v->Blue >> 8);
}

int GradientFill(void *hdc, TRIVERTEX *pVertex, uint32_t dwNumVertex, GRADIENT_RECT *pMesh,
	uint32_t dwNumMesh, uint32_t dwMode)
{
	void *graphics = hdc;
	uint32_t i;

	if (dwMode > 1)
		return 0;
	GdipReleaseDC(graphics, hdc);
	for (i = 0; i < dwNumMesh; i++) {
		const TRIVERTEX *a, *b;
		GpPoint p1, p2;
		void *brush = 0;

		a = &pVertex[pMesh[i].UpperLeft];
		b = &pVertex[pMesh[i].LowerRight];
		if (b->x <= a->x || b->y <= a->y)
			continue;
		p1.X = a->x;
		p1.Y = a->y;
		p2.X = dwMode == 0 ? b->x : a->x;
		p2.Y = dwMode == 0 ? a->y : b->y;
		if (GdipCreateLineBrushI(&p1, &p2, argb(a), argb(b), WRAP_MODE_TILE_FLIP_XY, &brush) != 0)
			continue;
		GdipFillRectangleI(graphics, brush, a->x, a->y, b->x - a->x, b->y - a->y);
		GdipDeleteBrush(brush);
	}
	GdipGetDC(graphics, &hdc);
	return 1;
}

int GdiGradientFill(void *hdc, TRIVERTEX *pVertex, uint32_t dwNumVertex, GRADIENT_RECT *pMesh,
	uint32_t dwNumMesh, uint32_t dwMode)
{
	return GradientFill(hdc, pVertex, dwNumVertex, pMesh, dwNumMesh, dwMode);
}
