#!/usr/bin/env python3
"""Writes the placeholder XACT files that ScreenManager opens: MaxFunTimes.xgs, Wave Bank.xwb and
Sound Bank.xsb. Every cue plays a short plain sine tone. The layout is the smallest one that
MonoGame 3.8.3 reads (see shared/xact-format.md). Run from this folder; the output is committed.
"""
import math
import struct

RATE = 22050
BANK = b"Wave Bank"
CATEGORIES = [b"Default", b"Music"]

# name, tone in Hz, seconds, category, looping. The looping cues are the two music tracks.
CUES = [
    ("wheelspinpress", 660, 0.15, 0, False),
    ("wheelspin", 220, 1.0, 0, False),
    ("landontile", 880, 0.3, 0, False),
    ("fanfair", 523, 0.8, 0, False),
    ("maxfunbeats", 330, 0.5, 1, True),
    ("menumusic", 392, 0.5, 1, True),
]


def tone(freq, seconds):
    count = int(RATE * seconds)
    return b"".join(struct.pack("<h", int(8000 * math.sin(2 * math.pi * freq * n / RATE))) for n in range(count))


def xgs():
    names = b"".join(c + b"\0" for c in CATEGORIES)
    records = b"".join(struct.pack("<BHHBHBB", 0xFF, 0, 0, 0, 0, 0xB4, 0x02) for _ in CATEGORIES)
    header = b"XGSF" + struct.pack("<HHH8xB", 46, 42, 0, 0)
    header += struct.pack("<HH4xHHH", len(CATEGORIES), 0, 0, 0, 0)
    header += struct.pack("<II16xIIIII", 77, 0, 77 + len(records), 0, 0, 0, 0)
    assert len(header) == 77
    return header + records + names


def xwb(waves):
    metadata_offset = 52 + 96
    data_offset = metadata_offset + 24 * len(waves)
    data = b"".join(waves)
    header = b"WBND" + struct.pack("<II", 46, 44)
    header += struct.pack("<10I", 52, 96, metadata_offset, 24 * len(waves), 0, 0, 0, 0, data_offset, len(data))
    bank = struct.pack("<II", 0, len(waves)) + BANK.ljust(64, b"\0") + struct.pack("<IIII8x", 24, 64, 4, 0)
    metadata = b""
    offset = 0
    for wave in waves:
        samples = len(wave) // 2
        metadata += struct.pack("<6I", samples << 4, 0x810AC444, offset, len(wave), 0, 0)
        offset += len(wave)
    return header + bank + metadata + data


def xsb():
    simple = [(i, c) for i, c in enumerate(CUES) if not c[4]]
    complex_ = [(i, c) for i, c in enumerate(CUES) if c[4]]
    names = b"".join(c[0].encode() + b"\0" for _, c in simple + complex_)
    bank_names = 74
    cue_names = bank_names + 64
    simple_table = cue_names + len(names)
    complex_table = simple_table + 5 * len(simple)
    sounds = complex_table + 15 * len(complex_)

    sound_data = b""
    simple_entries = b""
    for track, (_, _, _, category, _) in simple:
        simple_entries += struct.pack("<BI", 0x04, sounds + len(sound_data))
        sound_data += struct.pack("<BHBhBHHB", 0x00, category, 0xB4, 0, 0, 0, track, 0)
    complex_entries = b""
    for track, (_, _, _, category, _) in complex_:
        here = sounds + len(sound_data)
        complex_entries += struct.pack("<BIIBHHB", 0x04, here, 0, 0xFF, 0, 0, 0)
        events = here + 10 + 9
        sound_data += struct.pack("<BHBhBHB", 0x01, category, 0xB4, 0, 0, 0, 1)
        sound_data += struct.pack("<BIHH", 0xB4, events, 0, 0)
        sound_data += struct.pack("<BIHBBHBBHH", 1, 1, 0, 0, 0, track, 0, 255, 0, 0)

    header = b"SDBK" + struct.pack("<HHH8xB", 46, 43, 0, 0)
    header += struct.pack("<HHHHBHHH", len(simple), len(complex_), 0, len(CUES), 1, len(CUES), len(names), 0)
    header += struct.pack("<IIIIIIIIII", simple_table, complex_table, cue_names, 0, 0, 0, bank_names, 0, 0, sounds)
    assert len(header) == 74
    return header + BANK.ljust(64, b"\0") + names + simple_entries + complex_entries + sound_data


if __name__ == "__main__":
    with open("MaxFunTimes.xgs", "wb") as f:
        f.write(xgs())
    with open("Wave Bank.xwb", "wb") as f:
        f.write(xwb([tone(c[1], c[2]) for c in CUES]))
    with open("Sound Bank.xsb", "wb") as f:
        f.write(xsb())
