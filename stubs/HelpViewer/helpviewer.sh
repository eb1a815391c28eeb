#!/bin/sh
# Stand-in for the HTML Help viewer that Help.ShowHelp opens on Windows. Under Mono, Help.ShowHelp starts the
# program named by MONO_HELP_VIEWER with one argument: the help file, or "file::/topic" for a topic of it.
# The help here is plain HTML (bin/Ayuda/index.htm, topics in bin/Ayuda/Docs/), so a topic is a page relative to
# the help file's folder. A relative help file is looked for in the current folder, then in bin/ beside stubs/.
# The page is opened with $HELP_BROWSER, else xdg-open; without either its path is printed.
arg=$1
file=${arg%%::*}
topic=
[ "$file" != "$arg" ] && topic=${arg#*::/}
case $file in
  /*) ;;
  *) [ -e "$file" ] || file="$(dirname "$0")/../../bin/$file" ;;
esac
page=$file
[ -n "$topic" ] && page="$(dirname "$file")/$topic"
if [ ! -e "$page" ]; then
  echo "helpviewer: no such help page: $page" >&2
  exit 1
fi
browser=${HELP_BROWSER:-xdg-open}
if command -v "$browser" >/dev/null 2>&1; then
  exec "$browser" "$page"
fi
echo "$page"
