#!/usr/bin/env python3
"""Makes the C# Resource class of the app from its Android resources, as a Xamarin.Android build does.

usage: resource_class.py RES_DIR MANIFEST FRAMEWORK_APK WORK_DIR OUT_CS NAMESPACE

The resources are copied to WORK_DIR/res with file names in lower case (aapt takes no capitals there),
aapt numbers them against the framework's resources and writes its symbols (R.txt), and each symbol
becomes a constant of the nested class that Xamarin names for its kind, under the file's own name.
"""
import os, re, shutil, subprocess, sys

res_dir, manifest, framework, work, out_cs, namespace = sys.argv[1:7]
CLASSES = {'anim': 'Animation', 'animator': 'Animator', 'array': 'Array', 'attr': 'Attribute', 'bool': 'Boolean',
           'color': 'Color', 'dimen': 'Dimension', 'drawable': 'Drawable', 'font': 'Font', 'id': 'Id',
           'integer': 'Integer', 'layout': 'Layout', 'menu': 'Menu', 'mipmap': 'Mipmap', 'plurals': 'Plurals',
           'raw': 'Raw', 'string': 'String', 'style': 'Style', 'styleable': 'Styleable', 'xml': 'Xml'}

copy = os.path.join(work, 'res')
shutil.rmtree(copy, ignore_errors=True)
names = {}   # (kind, lower-case name) -> the file's own name
for folder in sorted(os.listdir(res_dir)):
    if not folder.startswith('values'):
        for file in os.listdir(os.path.join(res_dir, folder)):
            names[(folder.split('-')[0], file.split('.')[0].lower())] = file.split('.')[0]
for folder in sorted(os.listdir(res_dir)):
    os.makedirs(os.path.join(copy, folder))
    for file in sorted(os.listdir(os.path.join(res_dir, folder))):
        source, target = os.path.join(res_dir, folder, file), os.path.join(copy, folder, file.lower())
        if folder.startswith('values'):
            with open(source, encoding='utf-8') as f:
                text = f.read()
            # a <public> entry of a file resource names its file as aapt sees it
            text = re.sub(r'<public type="(\w+)" name="([^"]+)"', lambda m: m.group(0).lower() if (m.group(1), m.group(2).lower()) in names else m.group(0), text)
            with open(target, 'w', encoding='utf-8') as f:
                f.write(text)
        else:
            shutil.copyfile(source, target)

os.makedirs(os.path.join(work, 'gen'), exist_ok=True)
subprocess.run(['aapt', 'package', '-f', '-m', '-M', manifest, '-S', copy, '-I', framework,
                '-J', os.path.join(work, 'gen'), '--output-text-symbols', work], check=True)

kinds = {}
with open(os.path.join(work, 'R.txt'), encoding='utf-8') as f:
    for line in f:
        m = re.match(r'(int\[\]|int) (\w+) (\w+) (.*)', line.strip())
        if not m:
            continue
        vtype, kind, name, value = m.groups()
        name = names.get((kind, name.lower()), name)
        if vtype == 'int[]':
            items = value.strip('{} ').replace(' ', '')
            field = f'public static int[] {name} = new int[] {{ {items.replace(",", ", ")} }};'
        else:
            field = f'public const int {name} = {value};'
        kinds.setdefault(CLASSES.get(kind, kind.capitalize()), []).append(field)

# As in a .NET Android app: the constants stand in ResourceConstant of the designer namespace, and the app's
# Resource class derives from it (so that `using static` of Resource brings in none of the nested classes).
lines = ['// Made by the build (tools/resource_class.py) from the Android resources under Resources/; do not edit.',
         'namespace _Microsoft.Android.Resource.Designer', '{', '\tpublic partial class ResourceConstant', '\t{']
for cls in sorted(kinds):
    lines += [f'\t\tpublic partial class {cls}', '\t\t{'] + [f'\t\t\t{field}' for field in kinds[cls]] + ['\t\t}']
lines += ['\t}', '}', '', f'namespace {namespace}', '{',
          '\tpublic partial class Resource : global::_Microsoft.Android.Resource.Designer.ResourceConstant', '\t{', '\t}', '}', '']
os.makedirs(os.path.dirname(out_cs) or '.', exist_ok=True)
with open(out_cs, 'w', encoding='utf-8') as f:
    f.write('\n'.join(lines))
