#!/usr/bin/env python3
"""Stands in for the yard: the host server, the crane's laser gateway and the yard PLCs, on 127.0.0.1 at the ports
of the sample TB_CLTS row (stubs/db/sample.sql).

Commands on stdin:
  send FILE           send each non-empty line of FILE not starting with '#' to the crane as a host telegram
  dx|dy|dz|dy2|dz2 N  set the value the gateway sends on that laser link (every 200 ms)
  d NNN VALUE         set PLC register D NNN (decimal value, one word)
  quit                stop (so do EOF and SIGTERM)
"""
import os
import re
import signal
import socket
import sys
import threading
import time

ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', '..')
MAXBUF = 65536
lock = threading.Lock()
laser = {'dx': 50000, 'dy': 10000, 'dz': 0, 'dy2': 10000, 'dz2': 0}
regs = {}                      # PLC D registers: number -> word
hosts = []                     # open host-server connections


def say(*a):
    with lock:
        print(*a, flush=True)


def sample_row():
    """TB_CLTS's column names from db/schema.sql zipped with the sample row's values."""
    schema = open(os.path.join(ROOT, 'db', 'schema.sql'), encoding='utf-8').read()
    sample = open(os.path.join(ROOT, 'stubs', 'db', 'sample.sql'), encoding='utf-8').read()
    cols = re.findall(r'^\s+(\w+)\s+varchar', re.search(r'TB_CLTS \((.*?)\);', schema, re.S).group(1), re.M)
    vals = re.findall(r"'([^']*)'", re.search(r'TB_CLTS VALUES \((.*?)\);', sample, re.S).group(1))
    return dict(zip(cols, vals))


def listen(name, port, handler):
    srv = socket.socket()
    srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    srv.bind(('127.0.0.1', port))
    srv.listen(4)
    say('%s listening on 127.0.0.1:%d' % (name, port))

    def accept():
        while True:
            conn, _ = srv.accept()
            say('%s: crane connected' % name)
            threading.Thread(target=run, args=(conn,), daemon=True).start()

    def run(conn):
        try:
            handler(name, conn)
        except OSError:
            pass
        finally:
            conn.close()
            say('%s: crane disconnected' % name)
    threading.Thread(target=accept, daemon=True).start()


def chunks(conn):
    while True:
        data = conn.recv(4096)
        if not data:
            return
        yield data.decode('latin-1')


# ---- host server: telegrams are a 30-character header (ID first, body length in its last 4) and the body
def host(name, conn):
    with lock:
        hosts.append(conn)
    try:
        buf, last = '', {}
        for data in chunks(conn):
            buf = (buf + data)[-MAXBUF:]
            while len(buf) >= 30:
                if not buf[26:30].isdigit():
                    say('%s <- (no header) %r' % (name, buf))
                    buf = ''
                    break
                n = 30 + int(buf[26:30])
                if len(buf) < n:
                    break
                if last.get(buf[:7]) != buf[30:n]:   # a body repeated unchanged (position reports) is not printed again
                    say('%s <- %s %s' % (name, buf[:7], buf[30:n]))
                last[buf[:7]], buf = buf[30:n], buf[n:]
    finally:
        with lock:
            hosts.remove(conn)


def send_file(path):
    with open(path, encoding='ascii') as f:
        lines = [l.rstrip('\r\n') for l in f if l.strip() and not l.startswith('#')]
    with lock:
        targets = list(hosts)
    if not targets:
        say('send: no crane connected to the host server')
    for line in lines:
        for conn in targets:
            conn.sendall(line.encode('ascii'))
        say('host -> %s %s' % (line[:7], line[30:]))
        time.sleep(0.1)


# ---- laser gateway: STX, 14 characters, the value as 8 hex digits (two's complement), ETX; every 200 ms
def laser_link(key):
    def handler(name, conn):
        threading.Thread(target=printer, args=(name, conn), daemon=True).start()
        while True:
            conn.sendall(('\x02%-14s%08X\x03' % ('01' + key.upper(), laser[key] & 0xFFFFFFFF)).encode('latin-1'))
            time.sleep(0.2)
    return handler


def printer(name, conn):
    try:
        for data in chunks(conn):
            say('%s <- %r' % (name, data))
    except OSError:
        pass


# ---- yard PLC: MC protocol 3E frames in ASCII, batch read (0401) and batch write (1401) of D registers
def plc(name, conn):
    buf = ''
    for data in chunks(conn):
        buf = (buf + data)[-MAXBUF:]
        while len(buf) >= 18:
            try:
                n = 18 + int(buf[14:18], 16)
            except ValueError:
                say('%s <- (not 3E) %r' % (name, buf))
                buf = ''
                break
            if len(buf) < n:
                break
            frame, buf = buf[:n], buf[n:]
            try:
                answer = plc_answer(name, frame)
            except ValueError:
                say('%s <- (not handled) %s' % (name, frame))
                answer = 'D000' + frame[4:14] + '0004C059'
            conn.sendall(answer.encode('ascii'))


def plc_answer(name, frame):
    cmd, dev, start, count = frame[22:26], frame[30:32], int(frame[32:38]), int(frame[38:42], 16)
    head = 'D000' + frame[4:14]                    # network, PC, I/O, station as asked
    if dev == 'D*' and cmd == '0401':
        words = ''.join('%04X' % regs.get(start + i, 0) for i in range(count))
        return head + '%04X' % (4 + len(words)) + '0000' + words
    if dev == 'D*' and cmd == '1401':
        data = frame[42:42 + 4 * count]
        for i in range(count):
            regs[start + i] = int(data[4 * i:4 * i + 4], 16)
        say('%s <- write D%d = %s' % (name, start, ' '.join(data[i:i + 4] for i in range(0, len(data), 4))))
        return head + '0004' + '0000'
    raise ValueError(cmd)


def command(line):
    w = line.split()
    if not w:
        return True
    if w[0] == 'quit':
        return False
    try:
        if w[0] == 'send' and len(w) == 2:
            send_file(w[1])
        elif w[0] in laser and len(w) == 2:
            laser[w[0]] = int(w[1])
        elif w[0] == 'd' and len(w) == 3:
            regs[int(w[1])] = int(w[2]) & 0xFFFF
        else:
            say('? send FILE | dx|dy|dz|dy2|dz2 N | d NNN VALUE | quit')
    except (OSError, ValueError) as e:
        say('error: %s' % e)
    return True


def main():
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    row = sample_row()
    listen('host', int(row['L2_PORT']), host)
    for key, col in (('dx', 'GW_DX_PORT'), ('dy', 'GW_DY1_PORT'), ('dz', 'GW_DZ1_PORT'),
                     ('dy2', 'GW_DY2_PORT'), ('dz2', 'GW_DZ2_PORT')):
        listen(key, int(row[col]), laser_link(key))
    listen('plc', int(row['GW_HEIGHT_PLC_PORT']), plc)
    listen('plc-cd', int(row['GW_PLC_CD_PORT']), printer)
    for line in sys.stdin:
        if not command(line):
            break


if __name__ == '__main__':
    main()
