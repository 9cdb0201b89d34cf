#!/usr/bin/env bash
# Builds the converter, runs it in a terminal on its own GlslShaders.xml and checks what it writes.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
tmp=$(mktemp -d); trap 'rm -rf "$tmp"' EXIT
dotnet build "$root/src/GlslShaderJsonConverter.csproj" -o "$tmp/bin" >"$tmp/build.log" || { cat "$tmp/build.log"; exit 1; }
cd "$tmp"
cat > GlslShaders.xml <<'XML'
<GlslShaders>
  <Shader><Name>vs</Name><Type>x-shader/x-vertex</Type><FileName>vs.glsl</FileName></Shader>
  <Shader><Name>fs</Name><Type>x-shader/x-fragment</Type><FileName>fs.glsl</FileName></Shader>
</GlslShaders>
XML
printf 'void main() {\r\n\tgl_Position = vec4(0.0);\n}\n' > vs.glsl
printf '#define A 1 \\\n// "q"\nvoid main() {}' > fs.glsl
echo x | timeout 60 script -qec "dotnet bin/GlslShaderJsonConverter.dll" /dev/null > out.txt
passed=0; failed=0
check() { if "$@"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $*"; fi; }
check cmp vs.json <(printf %s '{"name": "vs","type": "x-shader/x-vertex","script": "void main() {   gl_Position = vec4(0.0); } "}')
check cmp fs.json <(printf %s '{"name": "fs","type": "x-shader/x-fragment","script": "#define A 1 \\ // \"q\" void main() {}"}')
check grep -qw '2 shaders converted to JSON' out.txt
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
