# Stands in for the card (CAT) terminal and the serial cash drawer on the program's serial ports: each port is a pseudo-terminal reached through a link named like the port (COM1, COM<n>).
"""Makes DIR/NAME links (default DIR: the current folder, CAT port COM1, no drawer) to pseudo-terminals and
answers on them until stopped; the program must run with DIR as its current folder, since it opens
"COM1" / "COM<n>" as relative paths. Mono's SerialPort sets DTR on open, which a pseudo-terminal refuses,
so this also writes DIR/mono.config (the system's Mono config with that call made a no-op); run the
program with MONO_CONFIG=DIR/mono.config.

The terminal answers each STX..ETX BCC frame with ACK (NAK when the BCC is wrong) and the EOT that
ends a sale with a result frame: STX, port (2), process kind "1", status (2: "00" done, "40" error), trade code (2),
slip ID (4), "000000", error code (4), ETX, BCC. GARVARO_CAT_ERROR=<code> (e.g. 1020, busy) makes it
answer with that error. Every frame both ways, and every line the drawer gets, is appended to the
device log (GARVARO_DEVICE_LOG, else devices.log in the current folder).
"""
import argparse, os, select, signal, sys, time, tty

STX, ETX, EOT, ACK, NAK, LF = 2, 3, 4, 6, 0x15, 10
NAMES = {STX: '<STX>', ETX: '<ETX>', EOT: '<EOT>', ACK: '<ACK>', NAK: '<NAK>', LF: '<LF>', 13: '<CR>'}


def log(kind, port, text):
    with open(os.environ.get('GARVARO_DEVICE_LOG') or 'devices.log', 'a', encoding='utf-8') as f:
        f.write('%s %s %s: %s\n' % (time.strftime('%Y-%m-%d %H:%M:%S'), kind, port, text))


def show(data):
    """Printable bytes as they are, control bytes by name; a frame's BCC as hex."""
    if data[:1] == bytes([STX]) and data[-2:-1] == bytes([ETX]):
        return show(data[:-1]) + ' BCC=%02X' % data[-1]
    return ''.join(chr(b) if 32 <= b < 127 else NAMES.get(b, '<%02X>' % b) for b in data)


def bcc(data):
    x = 0
    for b in data:
        x ^= b
    return x


def framed(body):
    return bytes([STX]) + body + bytes([ETX, bcc(body + bytes([ETX]))])


class Cat:
    kind = 'CAT'
    sale = None

    def take(self, buf):
        """Answers the complete frames at the start of buf; returns (answer, rest of buf)."""
        while buf:
            if buf[0] == STX:
                end = buf.find(ETX)
                if end < 0 or len(buf) < end + 2:
                    break
                frame, buf = buf[:end + 2], buf[end + 2:]
                body = frame[1:end]
                log(self.kind, self.port, 'received ' + show(frame))
                if frame[-1] != bcc(body + bytes([ETX])):
                    return bytes([NAK]), buf
                if body[2:3] == b'1':
                    self.sale = body
                return bytes([ACK]), buf
            if buf[0] == EOT and self.sale:
                log(self.kind, self.port, 'received ' + show(buf[:1]))
                error = os.environ.get('GARVARO_CAT_ERROR', '').encode()
                s = self.sale
                return framed(s[0:3] + (b'40' if error else b'00') + s[3:5] + s[7:11] + b'000000' + (error or b'0000')[:4].rjust(4, b'0')), buf[1:]
            buf = buf[1:]  # the line end after a frame, or a stray byte
        return None, buf


class Drawer:
    kind = 'CashDrawer'

    def take(self, buf):
        while LF in buf:
            line, buf = buf.split(bytes([LF]), 1)
            log(self.kind, self.port, 'received ' + show(line))
        return None, buf


def main():
    a = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    a.add_argument('--dir', default='.')
    a.add_argument('--cat', default='COM1')
    a.add_argument('--drawer')
    args = a.parse_args()
    with open('/etc/mono/config') as f:
        config = f.read()
    with open(os.path.join(args.dir, 'mono.config'), 'w') as f:
        f.write(config.replace('<dllmap dll="MonoPosixHelper"', '<dllmap dll="MonoPosixHelper"><dllentry dll="libc.so.6" name="set_signal" target="abs"/></dllmap>\n\t<dllmap dll="MonoPosixHelper"', 1))
    ports, links = {}, []
    for device, name in ((Cat(), args.cat), (Drawer(), args.drawer)):
        if not name:
            continue
        master, slave = os.openpty()
        tty.setraw(slave)  # the slave stays open here, so the program can close and reopen it
        link = os.path.join(args.dir, name)
        if os.path.lexists(link):
            os.remove(link)
        os.symlink(os.ttyname(slave), link)
        links.append(link)
        device.port, device.buf, device.slave = name, b'', slave
        ports[master] = device
        print('%s %s -> %s' % (device.kind, link, os.ttyname(slave)), flush=True)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    try:
        while True:
            for fd in select.select(list(ports), [], [])[0]:
                d = ports[fd]
                answer, d.buf = d.take(d.buf + os.read(fd, 4096))
                if answer:
                    os.write(fd, answer)
                    log(d.kind, d.port, 'sent ' + show(answer))
    finally:
        for link in links:
            os.remove(link)


if __name__ == '__main__':
    main()
