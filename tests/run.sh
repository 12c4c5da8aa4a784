#!/usr/bin/env bash
# Builds bc2_fov, runs it under Xvfb (1920x1080) with the answers piped in, and checks what it prints and writes.
cd "$(dirname "$0")/.." || exit 1
dotnet build src/bc2_fov -nologo -v q || exit 1
exe=src/bc2_fov/bin/Debug/net48/bc2_fov.exe
pass=0; fail=0

# run HOME ANSWERS [COMMAND]: the program (or COMMAND) with that HOME and the answers piped in; sets out and rc
run() { out=$(printf "$2" | HOME=$1 xvfb-run -a -s "-screen 0 1920x1080x24" bash -c "${3:-mono $exe}" 2>&1); rc=$?; }
# check NAME TEST: counts the result of the shell test TEST under NAME
check() { if eval "$2"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; echo "$out"; fi; }
has() { grep -qF -- "$1" <<< "$out"; }

# Calculate: the resolution, vFov for the desired Fov, and Bye for an answer other than y or i
run "$(mktemp -d)" '100\nn\n'
check "calculate: resolution" 'has "1920 * 1080"'
check "calculate: vFov of 100" 'has "vFov: 68"'
check "calculate: bye" 'has "/ Bye"'
run "$(mktemp -d)" 'abc\nn\n'
check "calculate: not a number falls back to 90" 'has "vFov: 59"'

# Start: in a terminal of 80x24, as a user starts it
run "$(mktemp -d)" '100\nn\n' "script -qec 'stty cols 80 rows 24; mono $exe' /dev/null"
check "start: in a terminal" '[ "$rc" -eq 0 ]'
check "start: resolution in a terminal" 'has "1920 * 1080"'
check "start: no exception" '! has "Exception"'

# Overwrite: each Fov line becomes Fov=N through settings_backup.ini, the other lines stay
h=$(mktemp -d); mkdir "$h/BFBC2"; printf '[Graphics]\nFov=55\nFullscreen=true\n' > "$h/BFBC2/settings.ini"
run "$h" '100\ny\n'
check "overwrite: message" 'has "Fov succesfully overwrited"'
check "overwrite: file" '[ "$(cat "$h/BFBC2/settings.ini")" = "$(printf "[Graphics]\nFov=68\nFullscreen=true")" ]'
check "overwrite: no backup left" '[ ! -e "$h/BFBC2/settings_backup.ini" ]'
h=$(mktemp -d)
run "$h" '100\ni\n'
check "overwrite: missing file" 'has "The file does not exists"'
check "overwrite: missing file not created" '[ ! -e "$h/BFBC2/settings.ini" ]'

echo "$pass passed, $fail failed"
[ "$fail" -eq 0 ]
