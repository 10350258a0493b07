# Stand-in for OSGeo4W's environment script, put beside the executable by stubs/run.
# Debian's GDAL is already on PATH; the stand-ins beside the cmd.exe stand-in (ComSpec) are added,
# so that gdal_retile2 is found.
PATH="$(dirname "$ComSpec"):$PATH"
export PATH
