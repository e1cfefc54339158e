#!/bin/sh
# Stands in for the desktop chat client: while this process lives, the program sees the client running
# (its pid is in $EVTARIX_CHAT_DIR/client.pid, default /tmp/evtarix-chat). Stop it with kill.
dir="${EVTARIX_CHAT_DIR:-/tmp/evtarix-chat}"
mkdir -p "$dir"
echo $$ > "$dir/client.pid"
exec sleep infinity
