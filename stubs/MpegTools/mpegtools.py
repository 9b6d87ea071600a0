#!/usr/bin/env python3
"""Stand-in for three Windows programs the provider plug-ins drive, which can't be had here. The plug-in builds
copy it beside the plug-ins under their names; it does what the name it is called by asks, through Debian's ffmpeg:
  QuEnc.exe -i job.avs -o out.mpv -b kbps ... (QuEncProvider Connector.Encode): encodes the AVI the AviSynth script names
  TMPGEnc.exe job.tpr /encode /close (TMPGEncProvider Connector.Encode): encodes the project's source as the project sets
  ImagoMPEG-Muxer.exe video audio... -o -mpg|-vob|-vobs dir (ImagoMPGMuxerProvider Connector.Mux): writes dir/<video name>.mpg|.vob
Encoders write an MPEG-1/2 video elementary stream, the muxer an MPEG-2 program stream."""
import os, re, subprocess, sys, tempfile
from fractions import Fraction

RATES = {1: '24000/1001', 2: '24', 3: '25', 4: '30000/1001', 5: '30', 6: '50', 7: '60000/1001', 8: '60'}
MPEG1_PEL_ASPECT = {3: 0.7031, 6: 0.8055, 8: 0.9375, 12: 1.125}
MPEG2_ASPECT = {2: '4:3', 3: '16:9', 4: '221:100'}


def ffmpeg(args, output, passes=1):
	"""Becomes ffmpeg (so that the plug-in's AbortAction kills the encoder), or runs a first pass into no output
	and a second pass."""
	cmd = ['ffmpeg', '-hide_banner', '-loglevel', 'error', '-y'] + args
	if passes == 1:
		os.execvp(cmd[0], cmd + output)
	with tempfile.TemporaryDirectory() as folder:
		log = ['-passlogfile', os.path.join(folder, 'pass')]
		return subprocess.call(cmd + ['-pass', '1'] + log + ['-f', 'null', '-']) or subprocess.call(cmd + ['-pass', '2'] + log + output)


def transpose(values):
	"""The plug-ins write a matrix column by column; ffmpeg takes it row by row."""
	return ','.join(str(values[(i % 8) * 8 + i // 8]) for i in range(64))


def aspect(mpeg2, code):
	if mpeg2 and code in MPEG2_ASPECT:
		return ['-aspect', MPEG2_ASPECT[code]]
	sar = Fraction(1 / MPEG1_PEL_ASPECT[code]).limit_denominator(100) if not mpeg2 and code in MPEG1_PEL_ASPECT else 1
	return ['-vf', 'setsar=%s' % sar]


def quenc(argv):
	opts, i = {}, 0
	while i < len(argv):
		valued = argv[i] in ('-i', '-o', '-b', '-maxbitrate', '-dc', '-gopsize', '-maxbframes', '-cmatrix', '-aspectratio')
		opts[argv[i]] = argv[i + 1] if valued else True
		i += 2 if valued else 1
	with open(opts['-i'], errors='replace') as f:
		source = re.search(r'AVISource\s*\(\s*"([^"]*)"', f.read(), re.I).group(1)
	mpeg2 = '-mpeg2mux' in opts
	args = ['-i', source, '-an', '-c:v', 'mpeg2video' if mpeg2 else 'mpeg1video', '-b:v', opts['-b'] + 'k',
		'-maxrate', opts['-maxbitrate'] + 'k', '-bufsize', '1835008' if mpeg2 else '327680', '-dc', opts['-dc'],
		'-g', opts['-gopsize'], '-bf', opts['-maxbframes']]
	args += ['-minrate', opts['-b'] + 'k'] if '-novbr' in opts else []
	args += ['-mbd', 'rd'] if '-hq' in opts else []
	args += ['-trellis', '1'] if '-trell' in opts else []
	args += ['-cmp', 'satd', '-subcmp', 'satd'] if '-extreme' in opts else []
	args += [] if '-scene' in opts else ['-sc_threshold', '1000000000']
	args += ['-flags', '+ildct+ilme'] if '-interlaced' in opts else []
	if '-cmatrix' in opts:
		with open(opts['-cmatrix'], 'rb') as f:
			data = f.read()
		args += ['-intra_matrix', transpose(data[:64]), '-inter_matrix', transpose(data[64:128])]
	# -aspectratio is the display shape for MPEG-1 too: ffmpeg picks the pixel aspect code that gives it
	args += aspect(True, {'4:3': 2, '16:9': 3, '2:21': 4}.get(opts['-aspectratio'], 1))
	return ffmpeg(args, ['-f', 'mpeg2video' if mpeg2 else 'mpeg1video', opts['-o']], 2 if '-2' in opts else 1)


def tmpgenc(argv):
	with open(argv[0]) as f:
		p = dict(line.split('=', 1) for line in f.read().splitlines() if '=' in line and not line.startswith(';'))
	mpeg2 = p['Job.MPEG.Video.StreamType'] == 'MPEG-2'
	bitrate = p['Job.MPEG.Video.CBR_BitRate']
	args = ['-i', p['Video.SourceFileName'], '-an', '-c:v', 'mpeg2video' if mpeg2 else 'mpeg1video',
		'-s', '%sx%s' % (p['Job.MPEG.Video.Width'], p['Job.MPEG.Video.Height']), '-r', RATES[int(p['Job.MPEG.Video.FrameRate'])],
		'-b:v', bitrate, '-minrate', bitrate, '-maxrate', bitrate, '-bufsize', str(int(p['Job.MPEG.Video.VBVBufferSize']) * 8),
		'-dc', p['Job.MPEG.Video.DC_prec'], '-g', p['Job.MPEG.GOP.MaxFrames'], '-bf', p['Job.MPEG.GOP.BPictures']]
	if mpeg2:
		args += ['-video_format', p['Job.MPEG.Video.VideoFormat']]
		if p['Job.MPEG.Video.VideoEncodeMode'].endswith('_Interlace'):
			args += ['-flags', '+ildct+ilme', '-top', p['Video.TopFieldFirst']]
	for key, option in (('Intra', '-intra_matrix'), ('NonIntra', '-inter_matrix')):
		if 'Job.MPEG.Video.QuantizeMatrix_' + key in p:
			args += [option, transpose(p['Job.MPEG.Video.QuantizeMatrix_' + key].split(','))]
	args += aspect(mpeg2, int(p['Job.MPEG.Video.AspectRatio']))
	return ffmpeg(args, ['-f', 'mpeg2video' if mpeg2 else 'mpeg1video', p['Job.OutputFileName']])


def mux(argv):
	o = argv.index('-o')
	files, kind, folder = argv[:o], argv[o + 1], argv[o + 2] or os.path.dirname(argv[0])
	output = os.path.join(folder, os.path.splitext(os.path.basename(files[0]))[0] + ('.mpg' if kind == '-mpg' else '.vob'))
	args = [arg for name in files for arg in ('-i', name)] + [arg for n in range(len(files)) for arg in ('-map', str(n))]
	args += ['-c', 'copy']
	for n, name in enumerate(files[1:]):
		args += ['-c:a:%d' % n, 'pcm_dvd'] if name.lower().endswith('.wav') else []
	return ffmpeg(args, ['-f', 'vob' if kind == '-mpg' else 'dvd', output])


if __name__ == '__main__':
	name = os.path.basename(sys.argv[0]).lower()
	tool = quenc if name.startswith('quenc') else tmpgenc if name.startswith('tmpgenc') else mux
	sys.exit(tool(sys.argv[1:]))
