#!/usr/bin/env bash
# Starts the manager (./start.sh manager) or the viewer (./start.sh viewer) from bin/, with two
# camera stand-ins on 127.0.0.1 that the LAN scan finds; they stop when the program exits.
set -e
cd "$(dirname "$0")"
dotnet build WebSurv.slnx -nologo -v q >/dev/null
cd bin
mono CameraStub.exe --port 8081 --mac 00-0A-0B-0C-0D-01 --name Lobby & first=$!
mono CameraStub.exe --port 8082 --mac 00-0A-0B-0C-0D-02 --name Garage --model WS-1000 --channels 1 & second=$!
trap 'kill $first $second' EXIT
export MONO_IOMAP=all MCLIST_DEVICES=127.0.0.1:8081,127.0.0.1:8082
case "$1" in
  viewer) mono Galdafen.Viewer.exe ;;
  *) mono Galdafen.CameraManager.exe ;;
esac
