# Model file of a PK/PD design whose PK library model is written as differential equations. The
# generated script calls create_formED before PFIM() runs.
# PK: the PK model, a function of its variables that returns formED(t,y,p), the concentration
# state 1; PD: the PK/PD model, a function of the PK expression (LibraryPD_PKPDdesign.r).
# dose, tau, TInf: the values of the PK model's variables ("NA" for a variable it does not have).
# Writes <nameFolder><dirsep><nameFile>.r, which defines formED for the PK model with the effect
# of the concentration as an extra output: output column 2, the second response.
create_formED<-function(PK,PD,nameFolder,dose=NA,tau=NA,TInf=NA,nameFile="model",dirsep="/")
{
  values<-list(dose=dose,tau=tau,TInf=TInf)[intersect(names(formals(PK)),c("dose","tau","TInf"))]
  pk<-paste(deparse(substitute(PK)),"(",paste(names(values),sapply(values,deparse),sep="=",collapse=", "),")",sep="")
  effect<-paste(deparse(PD(quote(y[1]))[[1]]),collapse="")
  writeLines(c(paste("# Written by create_formED: ",pk," with the effect of ",deparse(substitute(PD)),sep=""),
    paste("formPK<-",pk,sep=""),
    "formED<-function(t,y,p)",
    "{",
    "  names(p)<-parameters",
    paste("  list(formPK(t,y,p)[[1]],with(as.list(p),",effect,"))",sep=""),
    "}"),paste(nameFolder,dirsep,nameFile,".r",sep=""))
}
