/*
 * Plain stand-in for the native H264Decoder library (built as libH264Decoder.so), which can't be
 * had here. It decodes no real H.264: it reads only the access units the SX-Series stand-in
 * instrument (stubs/SxInstrument/SxInstrument.Video.cs) sends, the start code 00 00 00 01, an IDR
 * or non-IDR slice NAL header, then a plain payload: width and height (16-bit little-endian) and
 * one gray byte a pixel. DecodeFrame writes 32-bit BGRA pixels top-down and returns their byte
 * count, or 0 when the buffer is no such frame or the image doesn't fit.
 */
#include <stdint.h>
#include <stdlib.h>

/* A decoder keeps only the count of frames it decoded. */
typedef struct { int frames; } Decoder;

void *InitDecoder(void)
{
	return calloc(1, sizeof(Decoder));
}

void CloseDecoder(void *h)
{
	free(h);
}

int DecodeFrame(void *decoder, const uint8_t *src, int srcSize, uint8_t *img, int maxImageSize, int *width, int *height)
{
	int type, w, h, i;
	if (srcSize < 9 || src[0] != 0 || src[1] != 0 || src[2] != 0 || src[3] != 1)
		return 0;
	type = src[4] & 0x1f;
	if (type != 5 && type != 1)
		return 0;
	w = src[5] | src[6] << 8;
	h = src[7] | src[8] << 8;
	if (srcSize - 9 < w * h || w * h * 4 > maxImageSize)
		return 0;
	for (i = 0; i < w * h; i++)
	{
		img[4 * i] = img[4 * i + 1] = img[4 * i + 2] = src[9 + i];
		img[4 * i + 3] = 255;
	}
	*width = w;
	*height = h;
	((Decoder *)decoder)->frames++;
	return w * h * 4;
}
