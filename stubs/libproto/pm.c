/* Stand-in for the native protocol library libproto: the message store and the protobuf wire
   codec. Entries are kept ordered by field number (repeated elements in insertion order), so
   the i-th element of a field is found by position. A length-delimited entry keeps its raw
   bytes until an accessor first uses it as a sub-message; it is then parsed into a child that
   the parent owns. */
#include "pm.h"
#include <stdlib.h>
#include <string.h>

typedef struct {
    uint32_t num;
    uint32_t wt;        /* 0 varint, 1 fixed64, 2 length-delimited, 5 fixed32 */
    uint64_t v;
    uint8_t *p;         /* bytes of a wt 2 entry not (yet) used as a message */
    uint32_t n;
    pm_msg *child;      /* wt 2 entry used as a message */
} ent;

struct pm_msg {
    ent *e;
    uint32_t n, cap;
};

pm_msg *pm_new(void) { return calloc(1, sizeof(pm_msg)); }

static void ent_reset(ent *e)
{
    free(e->p);
    if (e->child)
        pm_free(e->child);
    e->p = NULL;
    e->child = NULL;
    e->n = 0;
    e->v = 0;
}

void pm_clear(pm_msg *m)
{
    if (!m)
        return;
    for (uint32_t i = 0; i < m->n; i++)
        ent_reset(&m->e[i]);
    m->n = 0;
}

void pm_free(pm_msg *m)
{
    if (!m)
        return;
    pm_clear(m);
    free(m->e);
    free(m);
}

/* first index whose number is >= f (lo) and > f (hi) */
static uint32_t lower(const pm_msg *m, uint32_t f, int upper)
{
    uint32_t a = 0, b = m->n;
    while (a < b) {
        uint32_t c = (a + b) / 2;
        if (m->e[c].num < f || (upper && m->e[c].num == f))
            a = c + 1;
        else
            b = c;
    }
    return a;
}

static ent *insert(pm_msg *m, uint32_t f, uint32_t wt)
{
    if (m->n == m->cap) {
        m->cap = m->cap ? m->cap * 2 : 8;
        m->e = realloc(m->e, m->cap * sizeof(ent));
    }
    uint32_t at = lower(m, f, 1);
    memmove(&m->e[at + 1], &m->e[at], (m->n - at) * sizeof(ent));
    m->n++;
    ent *e = &m->e[at];
    memset(e, 0, sizeof(ent));
    e->num = f;
    e->wt = wt;
    return e;
}

/* the one entry of a singular field, created when absent; duplicates from the wire are dropped */
static ent *single(pm_msg *m, uint32_t f, uint32_t wt)
{
    uint32_t lo = lower(m, f, 0), hi = lower(m, f, 1);
    if (lo == hi)
        return insert(m, f, wt);
    for (uint32_t i = lo; i + 1 < hi; i++)
        ent_reset(&m->e[i]);
    memmove(&m->e[lo], &m->e[hi - 1], (m->n - hi + 1) * sizeof(ent));
    m->n -= hi - 1 - lo;
    return &m->e[lo];
}

static ent *nth(pm_msg *m, uint32_t f, int32_t i)
{
    if (!m)
        return NULL;
    uint32_t lo = lower(m, f, 0), hi = lower(m, f, 1);
    if (i == -1)
        return lo == hi ? NULL : &m->e[hi - 1];
    return (i >= 0 && (uint32_t)i < hi - lo) ? &m->e[lo + i] : NULL;
}

int32_t pm_has(pm_msg *m, uint32_t f) { return nth(m, f, -1) ? 1 : 0; }

int32_t pm_count(pm_msg *m, uint32_t f) { return m ? (int32_t)(lower(m, f, 1) - lower(m, f, 0)) : 0; }

static uint64_t scalar(const ent *e) { return e && e->wt != 2 ? e->v : 0; }

uint64_t pm_get_varint(pm_msg *m, uint32_t f) { return scalar(nth(m, f, -1)); }

uint64_t pm_geti_varint(pm_msg *m, uint32_t f, int32_t i) { return scalar(nth(m, f, i)); }

static void put(ent *e, uint32_t wt, uint64_t v)
{
    ent_reset(e);
    e->wt = wt;
    e->v = v;
}

void pm_set_varint(pm_msg *m, uint32_t f, uint64_t v) { if (m) put(single(m, f, 0), 0, v); }

void pm_add_varint(pm_msg *m, uint32_t f, uint64_t v) { if (m) insert(m, f, 0)->v = v; }

float pm_get_float(pm_msg *m, uint32_t f)
{
    uint32_t bits = (uint32_t)pm_get_varint(m, f);
    float x;
    memcpy(&x, &bits, 4);
    return x;
}

void pm_set_float(pm_msg *m, uint32_t f, float v)
{
    uint32_t bits;
    memcpy(&bits, &v, 4);
    if (m)
        put(single(m, f, 5), 5, bits);
}

static const char *bytes_of(const ent *e, int32_t *len)
{
    int ok = e && e->wt == 2 && e->p;
    if (len)
        *len = ok ? (int32_t)e->n : 0;
    return ok ? (const char *)e->p : "";
}

const char *pm_get_str(pm_msg *m, uint32_t f, int32_t *len) { return bytes_of(nth(m, f, -1), len); }

const char *pm_geti_str(pm_msg *m, uint32_t f, int32_t i, int32_t *len) { return bytes_of(nth(m, f, i), len); }

static void put_bytes(ent *e, const void *b, uint32_t n)
{
    ent_reset(e);
    e->wt = 2;
    e->p = malloc(n + 1);
    if (n)
        memcpy(e->p, b, n);
    e->p[n] = 0;
    e->n = n;
}

/* UTF-16 (NUL-terminated) to UTF-8; an unpaired surrogate becomes U+FFFD */
void pm_set_str16(pm_msg *m, uint32_t f, const uint16_t *s, int add)
{
    if (!m)
        return;
    size_t len = 0;
    while (s && s[len])
        len++;
    uint8_t *u = malloc(len * 3 + 1), *q = u;
    for (size_t i = 0; i < len; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < len && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        else if (c >= 0xD800 && c < 0xE000)
            c = 0xFFFD;
        if (c < 0x80)
            *q++ = (uint8_t)c;
        else if (c < 0x800) {
            *q++ = 0xC0 | (c >> 6);
            *q++ = 0x80 | (c & 0x3F);
        } else if (c < 0x10000) {
            *q++ = 0xE0 | (c >> 12);
            *q++ = 0x80 | ((c >> 6) & 0x3F);
            *q++ = 0x80 | (c & 0x3F);
        } else {
            *q++ = 0xF0 | (c >> 18);
            *q++ = 0x80 | ((c >> 12) & 0x3F);
            *q++ = 0x80 | ((c >> 6) & 0x3F);
            *q++ = 0x80 | (c & 0x3F);
        }
    }
    put_bytes(add ? insert(m, f, 2) : single(m, f, 2), u, (uint32_t)(q - u));
    free(u);
}

void pm_set_bytes(pm_msg *m, uint32_t f, const void *b, int32_t n)
{
    if (m)
        put_bytes(single(m, f, 2), b, n > 0 && b ? (uint32_t)n : 0);
}

/* copies the whole value when *n <= 0 (the caller's buffer must hold it), else at most *n
   bytes; *n becomes the number of bytes copied */
void pm_get_bytes(pm_msg *m, uint32_t f, void *b, int32_t *n)
{
    int32_t len;
    const char *p = bytes_of(nth(m, f, -1), &len);
    if (!n)
        return;
    if (*n > 0 && *n < len)
        len = *n;
    if (b && len)
        memcpy(b, p, len);
    *n = len;
}

static pm_msg *child_of(ent *e)
{
    if (!e)
        return NULL;
    if (!e->child) {
        pm_msg *c = pm_new();
        if (e->wt == 2 && e->p)
            pm_parse(c, e->p, (int32_t)e->n);
        ent_reset(e);
        e->wt = 2;
        e->child = c;
    }
    return e->child;
}

pm_msg *pm_get_msg(pm_msg *m, uint32_t f) { return m ? child_of(single(m, f, 2)) : NULL; }

pm_msg *pm_geti_msg(pm_msg *m, uint32_t f, int32_t i) { return child_of(nth(m, f, i)); }

pm_msg *pm_add_msg(pm_msg *m, uint32_t f) { return m ? child_of(insert(m, f, 2)) : NULL; }

/* ---- wire format ---- */

static uint32_t vsize(uint64_t v)
{
    uint32_t n = 1;
    while (v >= 0x80) {
        v >>= 7;
        n++;
    }
    return n;
}

static uint8_t *vput(uint8_t *q, uint64_t v)
{
    while (v >= 0x80) {
        *q++ = (uint8_t)(v | 0x80);
        v >>= 7;
    }
    *q++ = (uint8_t)v;
    return q;
}

static uint64_t msize(const pm_msg *m);

static uint64_t payload(const ent *e)
{
    switch (e->wt) {
    case 0: return vsize(e->v);
    case 1: return 8;
    case 5: return 4;
    default: {
        uint64_t n = e->child ? msize(e->child) : e->n;
        return vsize(n) + n;
    }
    }
}

static uint64_t msize(const pm_msg *m)
{
    uint64_t s = 0;
    for (uint32_t i = 0; i < m->n; i++)
        s += vsize(((uint64_t)m->e[i].num << 3) | m->e[i].wt) + payload(&m->e[i]);
    return s;
}

static uint8_t *mwrite(const pm_msg *m, uint8_t *q)
{
    for (uint32_t i = 0; i < m->n; i++) {
        const ent *e = &m->e[i];
        q = vput(q, ((uint64_t)e->num << 3) | e->wt);
        if (e->wt == 0)
            q = vput(q, e->v);
        else if (e->wt == 1 || e->wt == 5) {
            for (int b = 0; b < (e->wt == 1 ? 8 : 4); b++)
                *q++ = (uint8_t)(e->v >> (8 * b));
        } else if (e->child) {
            q = vput(q, msize(e->child));
            q = mwrite(e->child, q);
        } else {
            q = vput(q, e->n);
            if (e->n)
                memcpy(q, e->p, e->n);
            q += e->n;
        }
    }
    return q;
}

/* returns the encoded size; the bytes are written only when buf holds them all (size >= the
   result), so a result above size means "too small, nothing written". -1 for a null message. */
int32_t pm_serialize(pm_msg *m, void *buf, int32_t size)
{
    if (!m)
        return -1;
    uint64_t need = msize(m);
    if (need > 0x7FFFFFFF)
        return -1;
    if (buf && size >= 0 && (uint64_t)size >= need)
        mwrite(m, buf);
    return (int32_t)need;
}

static int vget(const uint8_t **p, const uint8_t *end, uint64_t *v)
{
    *v = 0;
    for (int s = 0; s < 64 && *p < end; s += 7) {
        uint8_t b = *(*p)++;
        *v |= (uint64_t)(b & 0x7F) << s;
        if (!(b & 0x80))
            return 1;
    }
    return 0;
}

/* replaces m's contents; 1 on success, 0 on malformed input (m is left empty) */
int32_t pm_parse(pm_msg *m, const void *buf, int32_t size)
{
    if (!m || size < 0 || (!buf && size))
        return 0;
    pm_clear(m);
    const uint8_t *p = buf, *end = p + size;
    while (p < end) {
        uint64_t tag, v = 0;
        if (!vget(&p, end, &tag) || (tag >> 3) == 0 || (tag >> 3) > 0x1FFFFFFF)
            goto bad;
        uint32_t wt = tag & 7;
        if (wt == 0) {
            if (!vget(&p, end, &v))
                goto bad;
        } else if (wt == 1 || wt == 5) {
            int w = wt == 1 ? 8 : 4;
            if (end - p < w)
                goto bad;
            for (int b = 0; b < w; b++)
                v |= (uint64_t)p[b] << (8 * b);
            p += w;
        } else if (wt == 2) {
            if (!vget(&p, end, &v) || v > (uint64_t)(end - p))
                goto bad;
        } else
            goto bad;
        ent *e = insert(m, (uint32_t)(tag >> 3), wt);
        if (wt == 2) {
            put_bytes(e, p, (uint32_t)v);
            p += v;
        } else
            e->v = v;
    }
    return 1;
bad:
    pm_clear(m);
    return 0;
}

void pm_copy(pm_msg *dst, const pm_msg *src)
{
    if (!dst || dst == src)
        return;
    if (!src) {
        pm_clear(dst);
        return;
    }
    int32_t n = pm_serialize((pm_msg *)src, NULL, 0);
    uint8_t *b = malloc(n > 0 ? n : 1);
    pm_serialize((pm_msg *)src, b, n);
    pm_parse(dst, b, n);
    free(b);
}

/* The guard word of a packet header. The original algorithm is not in the client's code; this
   one mixes the send count into the mask and folds it to 16 bits, so BuildDogFlag(0, m) == m
   for any 16-bit m (the receive side checks BuildDogFlag(0, 8888) == 8888). */
uint16_t BuildDogFlag(uint32_t count, uint32_t mask)
{
    uint32_t x = mask + count * 40503u;
    return (uint16_t)(x ^ (x >> 16));
}
