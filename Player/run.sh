#!/bin/bash
# Starts the game server stand-in on loopback, then the Player against it; the Player reads its
# commands from standard input (frames N, click NAME, press NAME, release, type NAME TEXT, drag, tap, swipe, scene NAME, show, quit).
# A new user each time: the server keeps its account in memory, and the client's saved data go to a
# new folder unless --data DIR is given. A server already listening on PORT is used as it is (its account
# kept): the next start of the game, with the same --data DIR.
# --banned ACC, --suspended ACC go to the server it starts (that account's login refused so).
# Usage: Player/run.sh [PORT] [--plain] [--data DIR] [--frame-ms N] [--scene NAME] [--banned ACC] [--suspended ACC]
cd "$(dirname "$0")/.." || exit 1
PORT=8765
case "$1" in [0-9]*) PORT=$1; shift ;; esac
SERVER_ARGS=() PLAYER_ARGS=()
while [ $# -gt 0 ]; do
	case "$1" in --banned|--suspended) SERVER_ARGS+=("$1" "$2"); shift 2 ;; *) PLAYER_ARGS+=("$1"); shift ;; esac
done
for p in stubs/GameServer/GameServer.csproj Player/Player.csproj; do
	dotnet build "$p" -v q -nologo > /tmp/player-build.log 2>&1 || { cat /tmp/player-build.log >&2; exit 1; }
done
SERVER=
(exec 3<>/dev/tcp/127.0.0.1/"$PORT") 2>/dev/null || { dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll "$PORT" "${SERVER_ARGS[@]}" >&2 & SERVER=$!; }
DATA=$(mktemp -d)
trap '[ -n "$SERVER" ] && kill $SERVER 2>/dev/null; rm -rf "$DATA"' EXIT INT TERM
i=0
while ! (exec 3<>/dev/tcp/127.0.0.1/"$PORT") 2>/dev/null; do
	i=$((i + 1)); [ $i -gt 100 ] && { echo "server did not start" >&2; exit 1; }
	sleep 0.1
done
dotnet Player/bin/Debug/net10.0/Player.dll "ws://127.0.0.1:$PORT/prpg" --data "$DATA" "${PLAYER_ARGS[@]}"
