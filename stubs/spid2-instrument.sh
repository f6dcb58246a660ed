#!/usr/bin/env bash
# Starts the SPID2 instrument stand-in (a device, written for this project) on a serial line made by socat.
#   spid2-instrument.sh [start] [link]   build what is missing, start socat + stand-in in the background,
#                                         print the port name (default link /dev/ttyUSB9)
#   spid2-instrument.sh silent <link>    a serial line with nothing answering on its far end
#   spid2-instrument.sh stop [link]      stop the line started on <link>
#   spid2-instrument.sh lib              only build what is missing (libptyioctl.so, the stand-in)
# The programs then run with LD_PRELOAD=<this folder>/libptyioctl.so (Mono cannot open a pseudo-terminal without it).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
lib="$here/libptyioctl.so"
exe="$here/Spid2Instrument/bin/Debug/net48/Spid2Instrument.exe"
state=/tmp/spid2-instrument
mkdir -p "$state"
# One start or stop at a time, so two callers never pick the same link.
exec 9>"$state/lock"
flock 9

alive() {  # a running process, not a zombie left for its reaper
	case "$(ps -o stat= -p "$1" 2>/dev/null || true)" in ""|Z*) return 1 ;; esac
}

build() {
	if [ ! -f "$lib" ] || [ "$here/ptyioctl.c" -nt "$lib" ]; then
		gcc -shared -fPIC -O2 -o "$lib" "$here/ptyioctl.c" -ldl
	fi
	if [ ! -f "$exe" ] || [ "$here/Spid2Instrument/Program.cs" -nt "$exe" ]; then
		dotnet build "$here/Spid2Instrument/Spid2Instrument.csproj" -nologo -v q >"$state/build.log" 2>&1 \
			|| { cat "$state/build.log" >&2; exit 1; }
	fi
}

stop() {
	local link="$1" pidfile="$state/$(basename "$1").pid"
	if [ -f "$pidfile" ]; then
		local pid; pid="$(cat "$pidfile")"
		kill -- "-$pid" 2>/dev/null || true
		for _ in $(seq 50); do alive "$pid" || break; sleep 0.1; done
		rm -f "$pidfile"
		[ -L "$link" ] && rm -f "$link"
	fi
	return 0
}

start() {
	local link="$1" far="$2" pidfile="$state/$(basename "$1").pid"
	if [ -e "$link" ] || [ -L "$link" ]; then
		# Only a link left by a line of ours that has ended is cleared; anything else is in use.
		if [ ! -L "$link" ] || [ ! -f "$pidfile" ] || alive "$(cat "$pidfile")"; then
			echo "spid2-instrument: $link is in use" >&2; exit 3
		fi
		stop "$link"
	fi
	rm -f "$pidfile"
	# setsid: socat and its partner form one process group, which stop ends.
	setsid socat -d pty,link="$link",raw,echo=0 "$far" </dev/null >"$state/$(basename "$link").log" 2>&1 9>&- &
	echo $! >"$pidfile"
	for _ in $(seq 100); do [ -L "$link" ] && { echo "$link"; return 0; }; sleep 0.1; done
	echo "spid2-instrument: $link did not appear, see $state/$(basename "$link").log" >&2
	stop "$link"; exit 1
}

case "${1:-start}" in
	lib) build ;;
	stop) stop "${2:-/dev/ttyUSB9}" ;;
	silent) build; start "${2:?link}" "SYSTEM:cat >/dev/null" ;;
	start) build; start "${2:-/dev/ttyUSB9}" "EXEC:mono $exe" ;;
	*) build; start "$1" "EXEC:mono $exe" ;;
esac
