#!/usr/bin/env bash
# Regenerates src/parser.cs (the LR tables) and src/sym.cs (the terminal numbers) from
# src/CL.cup with Java CUP 0.11b (Debian: apt-get install cup) and the dumper DumpTables.java.
set -e
here=$(cd "$(dirname "$0")" && pwd)
src=$here/../src
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
cp "$here/DumpTables.java" "$work"
# The labels only document the grammar; without them the generated Java compiles on its own.
sed -E 's/([A-Za-z0-9_]):[A-Za-z_][A-Za-z0-9_]*/\1/g' "$src/CL.cup" > "$work/CL.cup"
cd "$work"
cup -expect 0 CL.cup
runtime=$(ls /usr/share/java/java-cup-*-runtime.jar | head -n 1)
javac -nowarn -cp "$runtime" parser.java sym.java DumpTables.java
java -cp "$runtime:." DumpTables "$src/parser.cs" "$src/sym.cs"
