#!/bin/bash
# Builds both programs, then runs them in a scratch folder as a user would.
root=$(cd "$(dirname "$0")" && pwd)
for p in printmeikai1/printmeikai1 printmeikai2/printmeikai2; do
  dotnet build -v q "$root/$p.csproj" -o "$root/out/${p##*/}" || exit 1
done
pass=0 fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1: got '$2'"; fi; }
cd "$(mktemp -d)"
printf 'Fax\nCubePDF\nEpson\n' > printers.txt
dotnet "$root/out/printmeikai1/printmeikai1.dll"
check "printmeikai1 sets CubePDF" "$(cat default-printer.txt)" CubePDF
echo Epson > 'C:\printselect\test.txt'
dotnet "$root/out/printmeikai2/printmeikai2.dll"
check "printmeikai2 sets the printer in test.txt" "$(cat default-printer.txt)" Epson
rm default-printer.txt && mkdir default-printer.txt
check "printmeikai1 fails when it cannot set" "$(dotnet "$root/out/printmeikai1/printmeikai1.dll" 2>&1 | grep -o 失敗しました)" 失敗しました
echo "$pass passed, $fail failed"
[ $fail = 0 ]
