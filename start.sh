#!/usr/bin/env bash
# ハロ太郎をビルドし、代替サーバー (stubs/HelloWorkStub) とファイルオープナーの代替 (stubs/bin/xdg-open)
# を付けて起動する。画面 (DISPLAY) がなければ xvfb-run の中で動かす。
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/src/Harotaro.csproj" -nologo -v q
dotnet build "$root/stubs/HelloWorkStub/HelloWorkStub.csproj" -nologo -v q

port=${HELLOWORK_STUB_PORT:-8089}
mono "$root/stubs/HelloWorkStub/bin/Debug/net48/HelloWorkStub.exe" "$port" &
stub=$!
trap 'kill $stub 2>/dev/null' EXIT

export HAROTARO_SERVER="http://127.0.0.1:$port"
export PATH="$root/stubs/bin:$PATH"
export LANG=${LANG:-C.UTF-8}
[[ $LANG == C || $LANG == POSIX ]] && export LANG=C.UTF-8
cd "$root/src/bin/Debug/net48"
if [[ -n ${DISPLAY:-} ]]; then
  mono Harotaro.exe
else
  xvfb-run -a -s "-screen 0 1920x1200x24" mono Harotaro.exe
fi
