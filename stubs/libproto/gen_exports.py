#!/usr/bin/env python3
# Generates the exported accessors of the libproto stand-in from the [DllImport("libproto")]
# declarations in the C# sources.  Usage: gen_exports.py <src dir> <output .c>
#
# A message is the C# class that declares the import (Proto.World.AddDone -> Proto_World_AddDone).
# A field's number is the `const int <field> = N;` of its class when there is one, otherwise its
# position in declaration order (first accessor seen, files in ordinal path order), moved past
# numbers already taken.  Its wire kind follows from the accessor signatures, which must agree.
# Any unknown entry point, signature shape or type stops the generator with a non-zero exit.
import os, re, sys

TOKEN = re.compile(r'''
    (?P<ws>\s+) | (?P<lc>//[^\n]*) | (?P<bc>/\*.*?\*/) |
    (?P<vs>@"(?:[^"]|"")*") | (?P<s>\$?"(?:\\.|[^"\\\n])*") | (?P<c>'(?:\\.|[^'\\\n])+') |
    (?P<id>@?[A-Za-z_][A-Za-z0-9_]*) | (?P<num>0[xX][0-9a-fA-F]+|\d+) | (?P<p>::|.)''', re.S | re.X)

def die(msg):
    sys.stderr.write('gen_exports.py: error: %s\n' % msg)
    sys.exit(1)

def tokens(text):
    out = []
    line = 1
    for m in TOKEN.finditer(text):
        k = m.lastgroup
        v = m.group()
        if k in ('id', 'num', 'p', 's', 'vs', 'c'):
            out.append((k, v, line))
        line += v.count('\n')
    return out

BASIC = {'IntPtr': 'ptr', 'int': 'i32', 'Int32': 'i32', 'uint': 'u32', 'UInt32': 'u32',
         'long': 'i64', 'Int64': 'i64', 'float': 'f32', 'Single': 'f32', 'string': 'str',
         'String': 'str', 'ushort': 'u16', 'UInt16': 'u16', 'void': 'void'}
MODS = {'public', 'private', 'protected', 'internal', 'static', 'extern', 'unsafe', 'new'}

class Decl:
    pass

def scan(path, rel, decls, consts):
    toks = tokens(open(path, encoding='utf-8-sig', errors='replace').read())
    stack = []          # class name or None per open brace
    pending = None      # name of a class/struct/enum whose body opens at the next '{'
    i, n = 0, len(toks)
    while i < n:
        k, v, ln = toks[i]
        if k == 'id' and v in ('class', 'struct', 'interface', 'enum') and i + 1 < n and toks[i + 1][0] == 'id':
            pending = toks[i + 1][1]
            i += 2
            continue
        if v == '{':
            stack.append(pending)
            pending = None
        elif v == '}':
            if stack:
                stack.pop()
        elif v == ';':
            pending = None
        elif k == 'id' and v == 'const' and i + 4 < n and toks[i + 1][1] == 'int' and toks[i + 3][1] == '=' \
                and toks[i + 4][0] == 'num' and toks[i + 5][1] == ';':
            cls = '.'.join(c for c in stack if c)
            consts.setdefault(cls, {})[toks[i + 2][1]] = int(toks[i + 4][1], 0)
        elif v == '[' and i + 1 < n:
            # attribute: [ (global::)? (System.Runtime.InteropServices.)? DllImport ( ... ) ]
            j = i + 1
            while j < n and (toks[j][0] == 'id' or toks[j][1] in ('.', '::')) and toks[j][1] != 'DllImport':
                j += 1
            if j < n and toks[j][1] == 'DllImport' and toks[j + 1][1] == '(':
                i = parse_import(toks, j + 1, stack, rel, decls)
                continue
        i += 1

def parse_import(toks, i, stack, rel, decls):
    line = toks[i][2]
    depth, args = 0, []
    while True:
        k, v, _ = toks[i]
        if v == '(':
            depth += 1
        elif v == ')':
            depth -= 1
            if depth == 0:
                break
        args.append(toks[i])
        i += 1
    lib = [a[1] for a in args if a[0] == 's']
    where = '%s:%d' % (rel, line)
    if not lib or lib[0] != '"libproto"':
        die('%s: DllImport of a library other than libproto' % where)
    entry = None
    for a in range(len(args) - 2):
        if args[a][1] == 'EntryPoint' and args[a + 1][1] == '=':
            entry = args[a + 2][1].strip('"')
    i += 1
    if toks[i][1] != ']':
        die('%s: unexpected attribute form' % where)
    i += 1
    sig = []
    while toks[i][1] != ';':
        sig.append(toks[i])
        i += 1
    vals = [t[1] for t in sig]
    p = vals.index('(') if '(' in vals else die('%s: no parameter list' % where)
    head = [x for x in vals[:p] if x not in MODS]
    if 'extern' not in vals[:p] or len(head) < 2:
        die('%s: not a static extern method' % where)
    d = Decl()
    d.where, d.name, d.ret = where, head[-1], ctype(''.join(head[:-1]), where)
    d.entry = entry or d.name
    d.cls = '.'.join(c for c in stack if c)
    d.params = []
    body, depth, cur = vals[p + 1:], 0, []
    if body[-1] != ')':
        die('%s: unexpected text after the parameter list' % where)
    for x in body[:-1] + [',']:
        if x in '([':
            depth += 1
        elif x in ')]':
            depth -= 1
        if x == ',' and depth == 0:
            if cur:
                d.params.append(param(cur, where))
            cur = []
        else:
            cur.append(x)
    decls.append(d)
    return i + 1

def param(toks, where):
    s = ' '.join(toks)
    lpwstr = 'LPWStr' in s
    if toks[0] == '[':
        toks = toks[toks.index(']') + 1:]
    ref = toks[0] in ('ref', 'out')
    if ref:
        toks = toks[1:]
    t = ctype(''.join(toks[:-1]), where)
    if t == 'str' and not lpwstr:
        die('%s: string parameter without MarshalAs(UnmanagedType.LPWStr)' % where)
    if toks[0] in ('out',) or (ref and t != 'i32'):
        die('%s: unknown parameter form "%s"' % (where, s))
    return ('ref' if ref else '') + t

ENUMS = set()

def ctype(t, where):
    last = t.replace('global::', '').split('.')[-1]
    if last in BASIC:
        return BASIC[last]
    if last in ENUMS:
        return 'enum'
    die('%s: unknown type "%s"' % (where, t))

OPS = ('has', 'get', 'set', 'add', 'size')
LIFE = {'create': (('ptr', ()), 'void*{e}(void){{return pm_new();}}'),
        'free': (('void', ('ptr',)), 'void {e}(void*o){{pm_free(o);}}'),
        'clear': (('void', ('ptr',)), 'void {e}(void*o){{pm_clear(o);}}'),
        'copyfrom': (('void', ('ptr', 'ptr')), 'void {e}(void*o,void*from){{pm_copy(o,from);}}')}
BUF = {'parse_from_buf': (('i32', ('ptr', 'ptr', 'i32')), 'int32_t {e}(void*o,const void*b,int32_t n){{return pm_parse(o,b,n);}}'),
       'serialize_to_buf': (('i32', ('ptr', 'ptr', 'i32')), 'int32_t {e}(void*o,void*b,int32_t n){{return pm_serialize(o,b,n);}}')}
INT = ('i32', 'enum')

# (op, return, params) -> (repeated, kind, C template).  {f} field number; o is the message.
SHAPES = {}
def shape(op, ret, params, rep, kind, ctext):
    SHAPES[(op, ret, tuple(params))] = (rep, kind, ctext)
shape('has', 'i32', ['ptr'], None, None, 'int32_t {e}(void*o){{return pm_has(o,{f});}}')
shape('size', 'i32', ['ptr'], True, None, 'int32_t {e}(void*o){{return pm_count(o,{f});}}')
for t, ct, cast in (('i32', 'int32_t', '(uint64_t)(int64_t)v'), ('enum', 'int32_t', '(uint64_t)(int64_t)v'),
                    ('u32', 'uint32_t', '(uint64_t)v'), ('i64', 'int64_t', '(uint64_t)v')):
    k = 'i32' if t == 'enum' else t
    shape('get', t, ['ptr'], False, k, ct + ' {e}(void*o){{return (' + ct + ')pm_get_varint(o,{f});}}')
    shape('get', t, ['ptr', 'i32'], True, k, ct + ' {e}(void*o,int32_t i){{return (' + ct + ')pm_geti_varint(o,{f},i);}}')
    shape('set', 'void', ['ptr', t], False, k, 'void {e}(void*o,' + ct + ' v){{pm_set_varint(o,{f},' + cast + ');}}')
    shape('add', 'void', ['ptr', t], True, k, 'void {e}(void*o,' + ct + ' v){{pm_add_varint(o,{f},' + cast + ');}}')
shape('get', 'f32', ['ptr'], False, 'f32', 'float {e}(void*o){{return pm_get_float(o,{f});}}')
shape('set', 'void', ['ptr', 'f32'], False, 'f32', 'void {e}(void*o,float v){{pm_set_float(o,{f},v);}}')
shape('get', 'ptr', ['ptr', 'refi32'], False, 'str', 'const char*{e}(void*o,int32_t*n){{return pm_get_str(o,{f},n);}}')
shape('get', 'ptr', ['ptr', 'refi32', 'i32'], True, 'str', 'const char*{e}(void*o,int32_t*n,int32_t i){{return pm_geti_str(o,{f},i,n);}}')
shape('set', 'void', ['ptr', 'str'], False, 'str', 'void {e}(void*o,const uint16_t*s){{pm_set_str16(o,{f},s,0);}}')
shape('add', 'void', ['ptr', 'str'], True, 'str', 'void {e}(void*o,const uint16_t*s){{pm_set_str16(o,{f},s,1);}}')
shape('set', 'void', ['ptr', 'ptr', 'i32'], False, 'bytes', 'void {e}(void*o,const void*b,int32_t n){{pm_set_bytes(o,{f},b,n);}}')
shape('get', 'void', ['ptr', 'ptr', 'refi32'], False, 'bytes', 'void {e}(void*o,void*b,int32_t*n){{pm_get_bytes(o,{f},b,n);}}')
shape('get', 'ptr', ['ptr'], False, 'msg', 'void*{e}(void*o){{return pm_get_msg(o,{f});}}')
shape('get', 'ptr', ['ptr', 'i32'], True, 'msg', 'void*{e}(void*o,int32_t i){{return pm_geti_msg(o,{f},i);}}')
shape('add', 'ptr', ['ptr'], True, 'msg', 'void*{e}(void*o){{return pm_add_msg(o,{f});}}')

def main():
    if len(sys.argv) != 3:
        die('usage: gen_exports.py <src dir> <output .c>')
    src, out = sys.argv[1], sys.argv[2]
    files = []
    for root, dirs, names in os.walk(src):
        dirs[:] = [d for d in dirs if d not in ('obj', 'bin')]
        files += [os.path.join(root, x) for x in names if x.endswith('.cs')]
    files.sort(key=lambda p: os.path.relpath(p, src))
    # enums first: a parameter type is only known once every enum name is
    texts = {}
    for p in files:
        t = open(p, encoding='utf-8-sig', errors='replace').read()
        texts[p] = t
        for m in re.finditer(r'\benum\s+([A-Za-z_]\w*)', re.sub(r'//[^\n]*', '', t)):
            ENUMS.add(m.group(1))
    decls, consts = [], {}
    for p in files:
        if 'DllImport' in texts[p] or 'const' in texts[p]:
            scan(p, os.path.relpath(p, src), decls, consts)

    seen, lines, msgs, fields = {}, [], [], {}
    for d in decls:
        sig = (d.ret, tuple(d.params))
        if d.entry in seen:
            if seen[d.entry] != sig:
                die('%s: %s declared again with another signature' % (d.where, d.entry))
            continue
        seen[d.entry] = sig
        if d.entry == 'BuildDogFlag':
            if sig != ('u16', ('u32', 'u32')):
                die('%s: BuildDogFlag must be ushort (uint, uint)' % d.where)
            continue
        m = d.cls.replace('.', '_')
        if not d.cls.startswith('Proto') or not m:
            die('%s: entry point %s outside a Proto message class' % (d.where, d.entry))
        op = None
        for life, s in LIFE.items():
            if d.entry == life + '_' + m:
                op, want = life, s
        for b, s in BUF.items():
            if d.entry == m + '_' + b:
                op, want = b, s
        if op:
            if sig != want[0]:
                die('%s: %s has an unknown signature %s' % (d.where, d.entry, sig))
            msgs.append(want[1].format(e=d.entry))
            continue
        for o in OPS:
            if d.entry.startswith(m + '_' + o + '_'):
                op, fname = o, d.entry[len(m) + len(o) + 2:]
                break
        if not op:
            die('%s: unknown entry point %s for message %s' % (d.where, d.entry, m))
        key = (op,) + sig
        if key not in SHAPES:
            die('%s: unknown signature shape for %s: %s %s(%s)' % (d.where, d.entry, d.ret, op, ', '.join(d.params)))
        rep, kind, ctext = SHAPES[key]
        f = fields.setdefault((d.cls, fname), {'order': len(fields), 'rep': None, 'kind': None, 'acc': []})
        for attr, val in (('rep', rep), ('kind', kind)):
            if val is not None:
                if f[attr] is not None and f[attr] != val:
                    die('%s: field %s.%s used as %s here but as %s elsewhere' % (
                        d.where, d.cls, fname, val, f[attr]))
                f[attr] = val
        f['acc'].append((d.entry, ctext))

    # field numbers
    bycls = {}
    for (cls, fname), f in sorted(fields.items(), key=lambda kv: kv[1]['order']):
        bycls.setdefault(cls, []).append((fname, f))
    for cls, fl in bycls.items():
        named = consts.get(cls, {})
        taken = {named[fn] for fn, _ in fl if fn in named}
        pos = 0
        for fname, f in fl:
            pos += 1
            if fname in named:
                f['num'] = named[fname]
                continue
            num = pos
            while num in taken:
                num += 1
            taken.add(num)
            f['num'] = num
            if f['kind'] is None:      # only has_/size_ declared: any kind reads the same
                f['kind'] = 'any'

    out_lines = ['/* Generated by stubs/libproto/gen_exports.py from the [DllImport("libproto")] declarations',
                 '   in src/. Do not edit: it is rebuilt on every build where the sources changed. */',
                 '#include "pm.h"']
    out_lines += ['EXP ' + x for x in msgs]
    count = len(msgs)
    for cls, fl in bycls.items():
        out_lines.append('/* %s */' % cls)
        for fname, f in fl:
            for e, ctext in f['acc']:
                out_lines.append('EXP ' + ctext.format(e=e, f=f['num']))
                count += 1
    text = '\n'.join(out_lines) + '\n'
    if not os.path.exists(out) or open(out).read() != text:   # unchanged output keeps its time stamp
        tmp = out + '.tmp'
        with open(tmp, 'w') as fh:
            fh.write(text)
        os.replace(tmp, out)
    print('gen_exports.py: %d entry points, %d fields -> %s' % (count + 1, len(fields), out))

if __name__ == '__main__':
    main()
