#!/usr/bin/env bash
# Stand-in for the exam package that an exam server would deliver (the server can't be had): lays
# the sample exam 1001 of course ENG into a program folder, made from src/Schema.sql and sample.sql:
#   Temp/专项练习/ENG/题库/.mdb and User/ENG/Prepare.dat (SQLite files of that schema),
#   TmpOther/ENG/1001.zip and ProEnter/ENG/1001.rar (a zip under the .rar name: no tool here
#   writes RAR, and the unpacker reads either), each holding files that start with 1001.
# Usage: lay.sh PROGRAM_FOLDER
set -e
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$1"
dir=$(cd "$1" && pwd)
for db in "$dir/Temp/专项练习/ENG/题库/.mdb" "$dir/User/ENG/Prepare.dat"; do
  mkdir -p "$(dirname "$db")"
  rm -f "$db"
  cat "$here/../../src/Schema.sql" "$here/sample.sql" | sqlite3 "$db"
done
files=$(mktemp -d)
mkdir -p "$files/1001_data" "$dir/TmpOther/ENG" "$dir/ProEnter/ENG"
echo "standard answers of 1001" > "$files/1001_standard.txt"
echo "exam material of 1001" > "$files/1001_data/material.txt"
echo "read me" > "$files/readme.txt"
rm -f "$dir/TmpOther/ENG/1001.zip" "$dir/ProEnter/ENG/1001.rar"
(cd "$files" && python3 -m zipfile -c "$dir/TmpOther/ENG/1001.zip" 1001_standard.txt 1001_data readme.txt \
  && python3 -m zipfile -c "$dir/ProEnter/ENG/1001.rar" 1001_standard.txt 1001_data readme.txt)
rm -rf "$files"
