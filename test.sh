#!/usr/bin/env bash
# ビルドしてテストを実行する。テストは Mono の上で xunit のコンソールランナーで動かし、
# 画面がなければ xvfb-run を使う。データフォルダは毎回新しい一時フォルダにする。
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/tests/Harotaro.Tests/Harotaro.Tests.csproj" -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"

export XDG_CONFIG_HOME=$(mktemp -d)
export LANG=C.UTF-8
cd "$root/tests/Harotaro.Tests/bin/Debug/net48"
run=(mono "$runner" Harotaro.Tests.dll -noappdomain -parallel none)
[[ -n ${DISPLAY:-} ]] || run=(xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}")
rc=0
"${run[@]}" | tee test-output.txt || rc=$?
# xunit の集計行から「N passed, N failed」の行を出す
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' test-output.txt |
  awk '{ print $1 - $2 - $3 " passed, " $2 + $3 " failed" }'
exit $rc
