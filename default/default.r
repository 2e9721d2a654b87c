#	PFIM Interface 3.1 - template of a new project
#-----------------------------------------------------------------------------------
project<-"My project"

file.model<-"model.r"

nr<-1
null<-NULL

modelform<-"AF"

output<-"stdout.r";

parameters<-c()
beta<-c()
omega<-diag(c())

identical.times<-F

sig.interA<-0
sig.slopeA<-0

Trand<-2;

subjects.input<-1
Ntot<-
subjects<-c()

dose.identical<-T
dose<-

time.condinit<-0
condinit.identical<-T
condinit<-expression()
cmpt.of.interest<-
RtolEQ<-1e-6
AtolEQ<-1e-6
Hmax<-Inf

graph.logical<-T
names.datax<-c("")
names.datay<-c("")
log.logical<-F
y.rangeA<-NULL # default range
graph.infA<-c(NULL)
graph.supA<-c(NULL)
graphOutput<-1
graph.identicaltime<-F
algo.option<-"SIMP"
subjects.opt<-T
delta.time<-0
iter.print<-T
simplex.parameter<-20
Max.iter<-5000
Rctol<-1e-6
criterion<-"D"
