/* Stand-in for the native protocol library libproto: a schema-less protobuf message store.
   A message is a list of (field number, wire type, value) entries; the exported accessors
   (generated into obj/exports.c by gen_exports.py) bake in each field's number and kind. */
#ifndef PM_H
#define PM_H
#include <stdint.h>

#define EXP __attribute__((visibility("default")))

typedef struct pm_msg pm_msg;

pm_msg *pm_new(void);
void pm_free(pm_msg *m);
void pm_clear(pm_msg *m);
void pm_copy(pm_msg *dst, const pm_msg *src);
int32_t pm_parse(pm_msg *m, const void *buf, int32_t size);
int32_t pm_serialize(pm_msg *m, void *buf, int32_t size);

int32_t pm_has(pm_msg *m, uint32_t f);
int32_t pm_count(pm_msg *m, uint32_t f);
uint64_t pm_get_varint(pm_msg *m, uint32_t f);
uint64_t pm_geti_varint(pm_msg *m, uint32_t f, int32_t i);
void pm_set_varint(pm_msg *m, uint32_t f, uint64_t v);
void pm_add_varint(pm_msg *m, uint32_t f, uint64_t v);
float pm_get_float(pm_msg *m, uint32_t f);
void pm_set_float(pm_msg *m, uint32_t f, float v);
const char *pm_get_str(pm_msg *m, uint32_t f, int32_t *len);
const char *pm_geti_str(pm_msg *m, uint32_t f, int32_t i, int32_t *len);
void pm_set_str16(pm_msg *m, uint32_t f, const uint16_t *s, int add);
void pm_set_bytes(pm_msg *m, uint32_t f, const void *b, int32_t n);
void pm_get_bytes(pm_msg *m, uint32_t f, void *b, int32_t *n);
pm_msg *pm_get_msg(pm_msg *m, uint32_t f);
pm_msg *pm_geti_msg(pm_msg *m, uint32_t f, int32_t i);
pm_msg *pm_add_msg(pm_msg *m, uint32_t f);

EXP uint16_t BuildDogFlag(uint32_t count, uint32_t mask);
#endif
