#!/usr/bin/env bash
# Builds the program, runs it under Mono with typed input as a user would, and checks what it prints.
cd "$(dirname "$0")/.." || exit 1
dotnet build src -nologo -v q || exit 1
pass=0 fail=0
run() { out=$(printf "$1" | LANG=C.UTF-8 mono src/bin/Debug/net48/Program.exe); rc=$?; }
check() { if eval "$2"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi; }
has() { grep -Fxq -- "$1" <<<"$out"; }
count() { grep -c -- "$1" <<<"$out"; }
error='Введённые данные неверны, повторите попытку'

run '0\n2.5\n-3\nabc\n2\n1\n1\n1\n'
check dimensions '[ $(count "$error") = 4 ] && [ $(count "на пересечении 2 строки и 1 столбца") = 1 ]'

run '1\n1\nx\n7\n'
check elements '[ $(count "$error") = 1 ] && has "    7.00"'

run 'a\nb\nc\nd\ne\n2\n'
check 'five wrong entries' '[ $rc = 0 ] && [ $(count "Программа закроется через [321] с") = 3 ] && [ $(count столбцов) = 0 ]'

run '3\n3\n1\n2\n3\n4\n-5\n6\n7\n8\n-9\n'
check table 'has "    1.00    2.00    3.00" && has "    4.00   -5.00    6.00" && has "    7.00    8.00   -9.00"'
check 'row results' 'has "В строке 1 нет отрицателных элементов" && has "Сумма элементов 2 сроки равна 5" && has "Сумма элементов 3 сроки равна 6"'

echo "$pass passed, $fail failed"
[ $fail = 0 ]
