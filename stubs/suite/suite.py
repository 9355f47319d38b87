# Stands in for the suite's other programs (フロント会計, 顧客管理, 来店履歴, カルテ登録, 日報照会, 勤怠, お断り, 予約登録, 定休日, 従業者マスタ_一括, ...) that the program hands the user to through ini keys.
"""Usage: suite.py [FOLDER] [--delay SECONDS]   (FOLDER default: $GARVARO_DRIVE_C/front/astaff2, delay 1)

Watches FOLDER/Astaff2.ini. The program hands the user over by writing, in [INIT], YoyakuNet=<program>
(empty when it just quits), the keys that program reads into <program>.ini (DenCode, KokyakuCode, ...),
NetScreen=1 (the board waits) or 2 (the reservation list waits, with YoyakuListNetEnd=1), and last
YoyakuNetEnd=1; then Utility.Monitor waits until NetScreen (Monitor_ReserveList: YoyakuListNetEnd) is
empty. On YoyakuNetEnd=1 this appends the hand-off and the keys given to FOLDER/suite.log, waits
DELAY seconds (the other program's use), then ends it: YoyakuNet, NetScreen, YoyakuListNetEnd and
YoyakuNetEnd are written empty, so the program's screen comes back. The ini files are cp932.
"""
import argparse, os, time

FILES = {'店販購入履歴': ['来店履歴.ini', '予約登録.ini'], 'お断り': ['予約登録.ini']}
ENDS = ['YoyakuNet', 'NetScreen', 'YoyakuListNetEnd', 'YoyakuNetEnd']


def read(path):
    try:
        with open(path, encoding='cp932', errors='replace', newline='') as f:
            text = f.read()
    except OSError:
        return [], '\r\n'
    return text.splitlines(), '\r\n' if '\r\n' in text else '\n'


def section(lines, name='INIT'):
    """Line indexes of the keys of [name]."""
    out, inside = [], False
    for i, line in enumerate(lines):
        s = line.strip()
        if s.startswith('['):
            inside = s.lower() == '[%s]' % name.lower()
        elif inside and '=' in s:
            out.append(i)
    return out


def get(lines, key):
    for i in section(lines):
        k, v = lines[i].split('=', 1)
        if k.strip().lower() == key.lower():
            return v.strip()
    return None


def put(lines, key, value):
    for i in section(lines):
        if lines[i].split('=', 1)[0].strip().lower() == key.lower():
            lines[i] = key + '=' + value
            return
    keys = section(lines)
    if keys:
        lines.insert(keys[-1] + 1, key + '=' + value)
    else:
        lines += ['[INIT]', key + '=' + value]


def write(path, lines, nl):
    with open(path + '.tmp', 'w', encoding='cp932', errors='replace', newline='') as f:
        f.write(nl.join(lines) + nl)
    os.replace(path + '.tmp', path)


def log(folder, text):
    with open(os.path.join(folder, 'suite.log'), 'a', encoding='utf-8') as f:
        f.write(time.strftime('%Y-%m-%d %H:%M:%S ') + text + '\n')


def handoff(folder, lines):
    """The hand-off as one log line: the Astaff2.ini keys and the [INIT] of the target's ini files."""
    target = get(lines, 'YoyakuNet') or ''
    parts = [target or '(終了)', 'Astaff2.ini: ' + ' '.join(
        '%s=%s' % (k, get(lines, k)) for k in ENDS + ['YoyakuTourokuDispCode'] if get(lines, k) is not None)]
    for name in FILES.get(target, [target + '.ini'] if target else []):
        given, _ = read(os.path.join(folder, name))
        if given:
            parts.append(name + ': ' + ' '.join(given[i].strip() for i in section(given)))
    return ' | '.join(parts)


def main():
    drive = os.environ.get('GARVARO_DRIVE_C', 'C')
    ap = argparse.ArgumentParser(description='stand-in for the suite\'s other programs')
    ap.add_argument('folder', nargs='?', default=os.path.join(drive, 'front', 'astaff2'))
    ap.add_argument('--delay', type=float, default=1.0, help='seconds the other program is in use')
    a = ap.parse_args()
    ini = os.path.join(a.folder, 'Astaff2.ini')
    while True:
        time.sleep(0.3)
        lines, _ = read(ini)
        if get(lines, 'YoyakuNetEnd') != '1':
            continue
        time.sleep(0.2)  # the program may still be writing the keys that go with it
        log(a.folder, handoff(a.folder, read(ini)[0]))
        time.sleep(a.delay)
        for _ in range(50):
            lines, nl = read(ini)
            value = get(lines, 'YoyakuNetEnd')
            if value == '1':
                for k in ENDS:
                    put(lines, k, '')
                write(ini, lines, nl)
                log(a.folder, 'ended')
            if value is not None:
                break
            time.sleep(0.1)  # empty while the program rewrites it


if __name__ == '__main__':
    try:
        main()
    except KeyboardInterrupt:
        pass
