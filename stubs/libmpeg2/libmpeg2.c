/* Stand-in for the Windows wrapper libmpeg2.dll that GUI/src/libmpeg2.cs imports (not in the tree),
 * written from the C# calls. Decoding is handed to Debian's libmpeg2 and libmpeg2convert.
 * One decoder per key (the GUID of a C# instance). Frames come in display order. Conversion type 3
 * (YV12) gives the Y, V and U planes; any other gives 24-bit rows in B,G,R byte order, top-down. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <mpeg2.h>
#include <mpeg2convert.h>

#define CT_YV12 3

typedef struct { int width, height, size, chroma_size, type; uint8_t *Y; } frame_info;	/* GUI.FrameInfoStruct */

typedef struct dec {
	struct dec *next;
	char *key;
	FILE *f;
	mpeg2dec_t *m;
	int yv12, eof, have, ready;
	const mpeg2_fbuf_t *fbuf;
	const mpeg2_sequence_t *seq;
	frame_info fi;
	uint8_t *out;
	size_t out_len;
	uint8_t buf[65536];
} dec;

static dec *table;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static dec *find(const char *key)
{
	dec *d;
	pthread_mutex_lock(&lock);
	for (d = table; d && strcmp(d->key, key); d = d->next);
	pthread_mutex_unlock(&lock);
	return d;
}

/* Decodes on to the next picture in display order; 0 at the end of the stream. A sequence end code is
 * fed at the end of the file so that the last reference picture comes out. */
static int next(dec *d)
{
	const mpeg2_info_t *info = mpeg2_info(d->m);
	size_t n;
	d->have = 0;
	for (;;) {
		switch (mpeg2_parse(d->m)) {
		case STATE_BUFFER:
			if (d->eof) return 0;
			if (!(n = fread(d->buf, 1, sizeof d->buf, d->f))) {
				memcpy(d->buf, "\0\0\1\xb7", n = 4);
				d->eof = 1;
			}
			mpeg2_buffer(d->m, d->buf, d->buf + n);
			break;
		case STATE_SEQUENCE:
			if (!d->yv12) mpeg2_convert(d->m, mpeg2convert_bgr24, NULL);
			break;
		case STATE_SLICE: case STATE_END: case STATE_INVALID_END:
			if (!info->display_fbuf) break;
			d->fbuf = info->display_fbuf;
			d->seq = info->sequence;
			d->fi.type = info->display_picture ? info->display_picture->flags & PIC_MASK_CODING_TYPE : 0;
			d->have = 1;
			d->ready = 0;
			return 1;
		default:
			break;
		}
	}
}

static uint8_t *copy(uint8_t *dst, const uint8_t *src, int w, int stride, int h)
{
	for (; h > 0; h--, dst += w, src += stride) memcpy(dst, src, w);
	return dst;
}

/* Lays the current picture out as GetCurrentFrameData hands it on, cut to the picture size. */
static frame_info *current(dec *d)
{
	const mpeg2_sequence_t *s = d->seq;
	int w, h;
	size_t len;
	uint8_t *p;
	if (!d->have || d->ready) return d->have ? &d->fi : NULL;
	w = s->picture_width;
	h = s->picture_height;
	d->fi.width = w;
	d->fi.height = h;
	d->fi.size = d->yv12 ? w * h : w * h * 3;
	d->fi.chroma_size = d->yv12 ? (w / 2) * (h / 2) : 0;
	len = d->fi.size + 2 * d->fi.chroma_size;
	if (len > d->out_len) {
		if (!(p = realloc(d->out, len))) return NULL;
		d->out = p;
		d->out_len = len;
	}
	d->fi.Y = d->out;
	if (!d->yv12) {
		copy(d->out, d->fbuf->buf[0], w * 3, s->width * 3, h);
	} else {
		p = copy(d->out, d->fbuf->buf[0], w, s->width, h);
		p = copy(p, d->fbuf->buf[2], w / 2, s->chroma_width, h / 2);
		copy(p, d->fbuf->buf[1], w / 2, s->chroma_width, h / 2);
	}
	d->ready = 1;
	return &d->fi;
}

static void release(dec *d)
{
	if (d->m) mpeg2_close(d->m);
	if (d->f) fclose(d->f);
	free(d->out);
	free(d->key);
	free(d);
}

int libMpeg2_Open(const char *key, const char *filename, int ct)
{
	dec *d = calloc(1, sizeof *d);
	if (!d) return 0;
	d->yv12 = ct == CT_YV12;
	pthread_mutex_lock(&lock);
	/* the plain C decoder: the SIMD ones that libmpeg2 picks by processor round differently */
	mpeg2_accel(0);
	d->m = mpeg2_init();
	pthread_mutex_unlock(&lock);
	if (!d->m || !(d->f = fopen(filename, "rb")) || !(d->key = strdup(key))) {
		release(d);
		return 0;
	}
	pthread_mutex_lock(&lock);
	d->next = table;
	table = d;
	pthread_mutex_unlock(&lock);
	next(d);
	return 1;
}

int libMpeg2_Close(const char *key)
{
	dec **pp, *d = NULL;
	pthread_mutex_lock(&lock);
	for (pp = &table; *pp; pp = &(*pp)->next)
		if (!strcmp((*pp)->key, key)) {
			d = *pp;
			*pp = d->next;
			break;
		}
	pthread_mutex_unlock(&lock);
	if (!d) return 0;
	release(d);
	return 1;
}

frame_info *libMpeg2_GetCurrentFrame(const char *key)
{
	dec *d = find(key);
	return d ? current(d) : NULL;
}

int libMpeg2_GetCurrentFrameData(const char *key, uint8_t *data)
{
	dec *d = find(key);
	frame_info *fi = d ? current(d) : NULL;
	if (!fi) return 0;
	memcpy(data, fi->Y, fi->size + 2 * fi->chroma_size);
	return 1;
}

int libMpeg2_NextFrame(const char *key)
{
	dec *d = find(key);
	return d ? next(d) : 0;
}

int libMpeg2_SkipFrames(const char *key, int count)
{
	dec *d = find(key);
	int ok = d != NULL;
	while (ok && count-- > 0) ok = next(d);
	return ok;
}

/* full_reset 1 at a sequence header, 0 at a GOP of the same sequence; decodes the first picture there. */
int libMpeg2_Seek(const char *key, int64_t sequenz_pos, int full_reset)
{
	dec *d = find(key);
	if (!d || fseeko(d->f, sequenz_pos, SEEK_SET)) return 0;
	d->eof = 0;
	mpeg2_reset(d->m, full_reset);
	return next(d);
}
